/*
 * Describes a controller for a tree of hierarchy units. It loads and saves the unit list, adds
 * units or sub-units by option key, and inserts them at an index. It also moves, renames and
 * deletes units and gives a unit's image index. Deleting and saving return a detailed result,
 * while moving and renaming return a plain flag.
 */
using Prime.Client.Caching;
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Prime.Client.Controller {
    public interface ITreeController {

        IHierarchyUnit AddSubUnit(IHierarchyUnit selectedUnit, string optionKey);

        IHierarchyUnit AddUnit(IHierarchyUnit selectedUnit, string optionKey);

        DetailedBooleanResult DeleteUnit(IHierarchyUnit selectedUnit);

        int GetUnitImageIndex(IHierarchyUnit hierarchyUnit);

        IHierarchyUnit InsertSubUnit(IHierarchyUnit selectedUnit, string optionKey, int index);

        IHierarchyUnit InsertUnit(IHierarchyUnit selectedUnit, string optionKey, int index);

        List<IHierarchyUnit> LoadUnitList();

        bool MoveUnit(IHierarchyUnit selectedUnit, IHierarchyUnit newParentUnit, int newPosition);

        bool RenameUnit(IHierarchyUnit selectedUnit, string newName);

        DetailedBooleanResult SaveUnitList(List<IHierarchyUnit> unitList);
    }
}
