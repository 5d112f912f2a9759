/*
 * Tree-node contract: a settable Parent link plus index-based child access, insertion, moving,
 * removal and renaming, with ChildCount and HasChild exposing the child list's size.
 */
namespace Prime.Entities
{
    public interface IHierarchyUnit
    {
        int ChildCount
        {
            get;
        }
        bool HasChild
        {
            get;
        }
        IHierarchyUnit Parent
        {
            get;
            set;
        }

        void AddChild(IHierarchyUnit child);

        IHierarchyUnit GetChild(int index);

        string GetUnitCaption();

        void InsertChild(int index, IHierarchyUnit child);

        void MoveChild(int index, IHierarchyUnit child);

        void RemoveChild(IHierarchyUnit childToRemove);

        void Rename(string newName);
    }
}
