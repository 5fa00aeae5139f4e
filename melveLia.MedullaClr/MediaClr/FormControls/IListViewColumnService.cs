using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    /// <summary>
    /// Defines method for getting the column text from object/item.
    /// </summary>
    public interface IListViewColumnService
    {
        /// <summary>Returns the dynamic columns, supported by this service.</summary>
        ListViewColumnDsc[] Columns { get; }

        /// <summary>Returns the column text for the item.</summary>
        /// <param name="columnID">the column id, returned from the Columns property.</param>
        /// <param name="index">the index in the container.</param>
        /// <param name="handle">the asset to get the text from.</param>
        /// <returns>the column text.</returns>
        string ItemText(Guid columnID, int index, object handle);

        /// <summary>Returns a comparsion value to the item with the index.</summary>
        /// <param name="columnID">the column id, returned from the Columns property.</param>
        /// <param name="indexA">index of A-item in the container.</param>
        /// <param name="itemA">the A-asset.</param>
        /// <param name="indexB">index of B-item in the container.</param>
        /// <param name="itemB">the B-asset.</param>
        /// <returns>same as IComparer.Compare</returns>
        int CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB);

    }
}
