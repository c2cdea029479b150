// Stand-in for the ObjectListView WinForms control library (namespace ObjectListViewComponent):
// a ListView that shows a list of model objects, one row each, through its OLVColumns.
namespace ObjectListViewComponent
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public delegate void RowFormatterDelegate(OLVListItem olvItem);

    /// <summary>Gives the number of objects in the list.</summary>
    public interface IVirtualListDataSource
    {
        int GetObjectCount();
    }

    /// <summary>A row of the list with the model object it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            this.RowObject = rowObject;
        }

        public object RowObject { get; private set; }
    }

    /// <summary>Text drawn over the list.</summary>
    public class TextOverlay
    {
        public string Text { get; set; }
    }

    public class ObjectListView : ListView, ISupportInitialize, IVirtualListDataSource
    {
        private readonly TextOverlay overlayText = new TextOverlay();
        private ArrayList objects;
        private bool suppressItemChecked;
        private bool resizingColumns;

        public ObjectListView()
        {
            this.AllColumns = new System.Collections.Generic.List<OLVColumn>();
        }

        public event EventHandler SelectionChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public System.Collections.Generic.List<OLVColumn> AllColumns { get; private set; }

        /// <summary>The objects shown, in order; null until objects are first given.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable Objects
        {
            get { return this.objects; }
            set { this.SetObjects(value); }
        }

        [Browsable(false)]
        public IVirtualListDataSource DataSource
        {
            get { return this; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject
        {
            get
            {
                var item = this.SelectedItem as OLVListItem;
                return item == null ? null : item.RowObject;
            }
        }

        [Browsable(false)]
        public IList SelectedObjects
        {
            get { return this.SelectedItems.Cast<OLVListItem>().Select(i => i.RowObject).ToList(); }
        }

        [Browsable(false)]
        public IList CheckedObjects
        {
            get { return this.CheckedItems.Cast<OLVListItem>().Select(i => i.RowObject).ToList(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListViewItem SelectedItem
        {
            get { return this.SelectedItems.Count == 0 ? null : this.SelectedItems[0]; }
            set
            {
                this.SelectedIndices.Clear();
                if (value != null)
                {
                    value.Selected = true;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return this.SelectedIndices.Count == 0 ? -1 : this.SelectedIndices[0]; }
            set
            {
                this.SelectedIndices.Clear();
                if (value >= 0 && value < this.Items.Count)
                {
                    this.Items[value].Selected = true;
                    this.Items[value].Focused = true;
                    this.Items[value].EnsureVisible();
                }
            }
        }

        /// <summary>Called for each row once it is made, to change its colours or font.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowFormatterDelegate RowFormatter { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextOverlay OverlayText
        {
            get { return this.overlayText; }
        }

        /// <summary>
        /// UseOverlays, OverlayText, ShowImagesOnSubItems, UseCustomSelectionColors and the
        /// unfocused highlight colours are only stored in this stub, and nothing is drawn from
        /// them. In ObjectListView they draw the overlay text over the list, draw images in
        /// sub-item cells and colour the selection while the list lacks focus.
        /// </summary>
        public bool UseOverlays { get; set; }

        public bool ShowImagesOnSubItems { get; set; }

        public bool UseCustomSelectionColors { get; set; }

        public Color UnfocusedHighlightBackgroundColor { get; set; }

        public Color UnfocusedHighlightForegroundColor { get; set; }

        /// <summary>Rows are always real ListView items here, so this only records the setting.</summary>
        public new bool VirtualMode { get; set; }

        public void SetObjects(IEnumerable collection)
        {
            this.objects = collection == null ? new ArrayList() : new ArrayList(collection.Cast<object>().ToList());
            this.BuildList();
        }

        public void ClearObjects()
        {
            this.SetObjects(null);
        }

        public void AddObject(object modelObject)
        {
            this.AddObjects(new[] { modelObject });
        }

        public void AddObjects(IEnumerable modelObjects)
        {
            if (this.objects == null)
            {
                this.objects = new ArrayList();
            }

            this.BeginUpdate();
            foreach (object model in modelObjects)
            {
                this.objects.Add(model);
                this.Items.Add(this.MakeItem(model));
            }

            this.EndUpdate();
            this.ResizeFreeSpaceFillingColumns();
        }

        public void RemoveObject(object modelObject)
        {
            int index = this.IndexOf(modelObject);
            if (index >= 0)
            {
                this.objects.Remove(modelObject);
                this.Items.RemoveAt(index);
            }
        }

        public int IndexOf(object modelObject)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (Equals(((OLVListItem)this.Items[i]).RowObject, modelObject))
                {
                    return i;
                }
            }

            return -1;
        }

        public object GetModelObject(int index)
        {
            return ((OLVListItem)this.Items[index]).RowObject;
        }

        /// <summary>The row after the given one, or null after the last row.</summary>
        public OLVListItem GetNextItem(ListViewItem itemToFind)
        {
            int index = itemToFind.Index + 1;
            return index < this.Items.Count ? (OLVListItem)this.Items[index] : null;
        }

        public void SelectObject(object modelObject, bool setFocus)
        {
            this.SelectedIndices.Clear();
            int index = this.IndexOf(modelObject);
            if (index >= 0)
            {
                this.Items[index].Selected = true;
                if (setFocus)
                {
                    this.Items[index].Focused = true;
                }
            }
        }

        public void EnsureModelVisible(object modelObject)
        {
            int index = this.IndexOf(modelObject);
            if (index >= 0)
            {
                this.EnsureVisible(index);
            }
        }

        public void CheckAllItems(bool raiseEvents)
        {
            this.SetAllChecked(true, raiseEvents);
        }

        public void UnCheckAllItems(bool raiseEvents)
        {
            this.SetAllChecked(false, raiseEvents);
        }

        public int CheckedObjectsCount()
        {
            return this.CheckedItems.Count;
        }

        int IVirtualListDataSource.GetObjectCount()
        {
            return this.objects == null ? 0 : this.objects.Count;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            this.ResizeFreeSpaceFillingColumns();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // SelectionChanged is raised here with every SelectedIndexChanged, so changing a
            // selection of several rows raises it several times. ObjectListView raises it once,
            // after a run of selection changes has finished.
            base.OnSelectedIndexChanged(e);
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mono's ListView goes on with a clicked row after this event; a handler that gives the list new rows (the
        /// documents form's counters) would leave that row without its list, so a click's selection event runs once
        /// the click has been handled.
        /// </summary>
        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (Control.MouseButtons != MouseButtons.None && this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() => base.OnItemSelectionChanged(e)));
                return;
            }

            base.OnItemSelectionChanged(e);
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            if (!this.suppressItemChecked)
            {
                base.OnItemChecked(e);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.ResizeFreeSpaceFillingColumns();
        }

        private void BuildList()
        {
            this.BeginUpdate();
            this.Items.Clear();
            foreach (object model in this.objects)
            {
                this.Items.Add(this.MakeItem(model));
            }

            this.EndUpdate();
            this.ResizeFreeSpaceFillingColumns();
        }

        private OLVListItem MakeItem(object model)
        {
            var item = new OLVListItem(model);
            var columns = this.Columns.Cast<ColumnHeader>().OrderBy(c => c.Index).ToList();
            if (columns.Count == 0 && this.AllColumns.Count > 0)
            {
                columns.Add(this.AllColumns[0]);
            }

            if (columns.Count == 0)
            {
                item.Text = model == null ? string.Empty : model.ToString();
            }

            for (int i = 0; i < columns.Count; i++)
            {
                var column = columns[i] as OLVColumn;
                string text = column == null ? string.Empty : column.GetStringValue(model);
                if (i == 0)
                {
                    item.Text = text;
                    object image = column == null ? null : column.GetImage(model);
                    if (image is int)
                    {
                        item.ImageIndex = (int)image;
                    }
                    else if (image is string)
                    {
                        item.ImageKey = (string)image;
                    }
                }
                else
                {
                    item.SubItems.Add(text);
                }
            }

            if (this.RowFormatter != null)
            {
                this.RowFormatter(item);
            }

            return item;
        }

        private void SetAllChecked(bool value, bool raiseEvents)
        {
            this.suppressItemChecked = !raiseEvents;
            try
            {
                foreach (ListViewItem item in this.Items)
                {
                    item.Checked = value;
                }
            }
            finally
            {
                this.suppressItemChecked = false;
            }
        }

        private void ResizeFreeSpaceFillingColumns()
        {
            var fillers = this.Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
            if (this.resizingColumns || fillers.Count == 0 || this.View != View.Details)
            {
                return;
            }

            this.resizingColumns = true;
            try
            {
                int taken = this.Columns.Cast<ColumnHeader>().Where(c => !fillers.Contains(c)).Sum(c => c.Width);
                int free = this.ClientSize.Width - taken;
                foreach (OLVColumn column in fillers)
                {
                    // Free space is split evenly among the filling columns here, with a floor of
                    // 30 pixels each. ObjectListView instead shares it by each column's
                    // FreeSpaceProportion and keeps to the column's minimum and maximum widths.
                    column.Width = Math.Max(30, free / fillers.Count);
                }
            }
            finally
            {
                this.resizingColumns = false;
            }
        }
    }

    /// <summary>The same list; rows are made as for ObjectListView.</summary>
    public class FastObjectListView : ObjectListView
    {
    }
}
