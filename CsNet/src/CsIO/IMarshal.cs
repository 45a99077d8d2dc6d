namespace CsIO
{
    /// <summary>
    /// A bean that writes itself into a stream and reads itself back in the same order.
    /// </summary>
    public interface IMarshal
    {
        OctetsStream Marshal(OctetsStream _os_);
        OctetsStream Unmarshal(OctetsStream _os_);
    }
} // namespace CsIO
