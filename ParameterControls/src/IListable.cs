namespace Interfaces
{
    /// <summary>
    /// A control that a list owner can place; index is its position in that list.
    /// </summary>
    public interface IListable
    {
        int index { get; set; }
    }
}
