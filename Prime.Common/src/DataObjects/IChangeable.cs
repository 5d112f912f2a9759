/*
 * Two small contracts: raising change notifications, and copying in data from an item.
 */
namespace Prime.DataObjects
{
    public interface IChangeable
    {
        void RaiseChanges();
    }
    public interface IUpdatable<T>
    {
        void Update(T item);
    }

}
