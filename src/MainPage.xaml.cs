using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace TreeViewBindHierrarchy
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            // Subscribes after InitializeComponent because that call is what assigns the Tree field.
            // Expands once the tree has loaded, when its item containers exist.
            Tree.Loaded += (sender, e) => Tree.ExpandAll();
        }
    }
}
