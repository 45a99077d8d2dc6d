namespace CsNet
{
    /// <summary>
    /// A message of the game's protocol, handled by the link it came in on.
    /// </summary>
    public interface IProtocol
    {
        int ProtocolType { get; }
        void Process(Linker linker);
    }
} // namespace CsNet
