/*
 * Merges several column services into one object that itself implements the service interface, so
 * a list view can query a single source. Services are kept in a list, and their column
 * descriptions are flattened into a cached array plus a map from column ID to the owning service.
 * Add, Remove and Clear only mark the cache stale. The next Columns, ItemText or CompareItem call
 * rebuilds the cache lazily. Cell-text and compare requests are forwarded to the owning service,
 * and any failure is logged and replaced by a neutral value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public class ListViewColumnServiceCollection
        : ICollection<IListViewColumnService>
        , IEnumerable<IListViewColumnService>
        , System.Collections.IEnumerable
        , IListViewColumnService
    {
        private List<IListViewColumnService> Services = new List<IListViewColumnService>();
        /// <summary>
        /// Maps each column ID to the service that reported it, so requests can be routed without
        /// searching every service.
        /// </summary>
        private Dictionary<Guid, IListViewColumnService> ServMap = new Dictionary<Guid, IListViewColumnService>();
        private ListViewColumnDsc[] ColumnDsc = new ListViewColumnDsc[0];

        /// <summary>
        /// Set by every change to Services and consumed by AutoRebuild, so several changes in a row
        /// cost only one rebuild.
        /// </summary>
        private bool NeedRebuild = false;
        private void Rebuild()
        {
            List<ListViewColumnDsc> columnDsc = new List<ListViewColumnDsc>();
            this.ServMap.Clear();
            try
            {
                foreach (IListViewColumnService service in this.Services)
                {
                    ListViewColumnDsc[] dsc = service.Columns;
                    for (int i = 0; i < dsc.Length; ++i)
                    {
                        columnDsc.Add(dsc[i]);
                        // Dictionary.Add throws on a repeated column ID, which ends the loop;
                        // columns gathered before that point are still cached.
                        this.ServMap.Add(dsc[i].ID, service);
                    }
                }
            }
            catch (Exception e) { Medulla.DebugException(e); }
            // Runs even after a caught exception, so the cache holds whatever was gathered before
            // the failure.
            this.ColumnDsc = columnDsc.ToArray();
        }
        private void AutoRebuild()
        {
            if (this.NeedRebuild)
            {
                // Cleared before rebuilding, and Rebuild swallows its own exceptions, so a partial
                // result stays cached until the next change.
                this.NeedRebuild = false;
                this.Rebuild();
            }
        }

        /* ICollection<IListViewColumnService> */
        public void Add(IListViewColumnService item)
        {
            this.Services.Add(item);
            this.NeedRebuild = true;
        }
        public void Clear()
        {
            this.Services.Clear();
            this.NeedRebuild = true;
            // Empties the cache at once, so Columns returns an empty array before the pending
            // rebuild runs.
            this.ColumnDsc = new ListViewColumnDsc[0];
            this.ServMap.Clear();
        }
        public bool Contains(IListViewColumnService item)
        {
            return this.Services.Contains(item);
        }
        public void CopyTo(IListViewColumnService[] array, int arrayIndex)
        {
            this.Services.CopyTo(array, arrayIndex);
        }
        public int Count { get { return this.Services.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool Remove(IListViewColumnService item)
        {
            bool result = this.Services.Remove(item);
            // Marks the cache stale even when the item was not found, which only costs one extra
            // rebuild.
            this.NeedRebuild = true;
            return result;
        }
        /* IEnumerable<IListViewColumnService> */
        public IEnumerator<IListViewColumnService> GetEnumerator()
        {
            return this.Services.GetEnumerator();
        }
        /* IEnumerable */
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Services.GetEnumerator();
        }

        /* IListViewColumnService */
        public ListViewColumnDsc[] Columns { get { this.AutoRebuild(); return this.ColumnDsc; } }

        public string ItemText(Guid columnID, int index, object handle)
        {
            string result;
            try
            {
                this.AutoRebuild();
                // For an unknown column ID the indexer throws KeyNotFoundException, and the catch
                // below turns it into the fallback.
                IListViewColumnService service = this.ServMap[columnID];
                result = service.ItemText(columnID, index, handle);
            }
            catch (Exception e)
            {
                Medulla.DebugException(e);
                // Becomes the cell text whenever the lookup or the owning service fails.
                result = "?";
            }
            return result;
        }

        public int CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB)
        {
            int result;
            try
            {
                this.AutoRebuild();
                IListViewColumnService service = this.ServMap[columnID];
                result = service.CompareItem(columnID, indexA, itemA, indexB, itemB);
            }
            catch (Exception e)
            {
                Medulla.DebugException(e);
                // Zero reports the two items as equal, so a failing column leaves their order to
                // the sort.
                result = 0;
            }
            return result;
        }
    } // ListViewColumnServiceCollection
}
