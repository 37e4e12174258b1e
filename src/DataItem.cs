/*
 * Represents a tree node: a text header plus an observable list of child nodes, nesting to any
 * depth.
 */
using System.Collections.ObjectModel;

namespace TreeViewBindHierrarchy
{
	public class DataItem
	{
		private string header;
		private ObservableCollection<DataItem> children;

		public DataItem()
		{
			// New nodes start with an empty, non-null child list, though the setter below can
			// still replace it with null.
			this.Children = new ObservableCollection<DataItem>();
		}

		public string Header
		{
			get { return header; }
			set { header = value; }
		}

		public ObservableCollection<DataItem> Children
		{
			get { return children; }
			set { children = value; }
		}
	}
}
