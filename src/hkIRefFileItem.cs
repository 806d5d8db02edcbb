namespace LanroRen
{
    /// <summary>
    /// An item that a behavior file lists.
    /// </summary>
    public interface hkIRefFileItem
    {
        /// <summary>
        /// The name by which the item is sorted and shown.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The object that the item stands for.
        /// </summary>
        object OwnerObj { get; }
    }
}
