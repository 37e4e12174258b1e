/*
 * Builds a fixed two-league tree of header-and-children nodes for display. MyViewModelDataSource
 * is itself the root collection: its constructor adds each league, fills each league with
 * divisions and each division with teams. That gives two leagues, six divisions and twenty-eight
 * team leaves, and every node, leaf or not, has a Children collection that starts empty.
 */
using System.Collections.ObjectModel;

namespace TreeViewBindHierrarchy
{
    /// <summary>
    /// One tree node, where a leaf is simply a node whose Children stay empty. Neither property
    /// raises change notifications, so bindings learn only of additions to the existing Children
    /// collection, not of a replaced collection or Header.
    /// </summary>
    public class MyViewModel
    {
        public MyViewModel(string header)
        {
            this.Children = new ObservableCollection<MyViewModel>();
            this.Header = header;
        }

        public string Header { get; set; }
        public ObservableCollection<MyViewModel> Children { get; set; }
    }

    /// <summary>
    /// The collection itself holds the top-level league nodes, so it can serve directly as an items
    /// source.
    /// </summary>
    public class MyViewModelDataSource : ObservableCollection<MyViewModel>
    {
        public MyViewModelDataSource()
        {
            MyViewModel leagueA = new MyViewModel("League A");
            this.Add(leagueA);
            MyViewModel divA = new MyViewModel("Division A");

            leagueA.Children.Add(divA);
            divA.Children.Add(new MyViewModel("Team I"));
            divA.Children.Add(new MyViewModel("Team II"));
            divA.Children.Add(new MyViewModel("Team III"));
            divA.Children.Add(new MyViewModel("Team IV"));
            divA.Children.Add(new MyViewModel("Team V"));

            MyViewModel divB = new MyViewModel("Division B");
            leagueA.Children.Add(divB);
            divB.Children.Add(new MyViewModel("Team Blue"));
            divB.Children.Add(new MyViewModel("Team Red"));
            divB.Children.Add(new MyViewModel("Team Yellow"));
            divB.Children.Add(new MyViewModel("Team Green"));
            divB.Children.Add(new MyViewModel("Team Orange"));

            MyViewModel divC = new MyViewModel("Division C");
            leagueA.Children.Add(divC);
            // Team counts per division are 5, 5, 4 in League A and 5, 4, 5 in League B.
            divC.Children.Add(new MyViewModel("Team East"));
            divC.Children.Add(new MyViewModel("Team West"));
            divC.Children.Add(new MyViewModel("Team North"));
            divC.Children.Add(new MyViewModel("Team South"));

            MyViewModel leagueB = new MyViewModel("League B");
            this.Add(leagueB);
            // Division headers repeat between the leagues, so a header alone does not identify a
            // node and its ancestors' headers are needed to tell them apart.
            MyViewModel divD = new MyViewModel("Division A");

            leagueB.Children.Add(divD);
            divD.Children.Add(new MyViewModel("Team 1"));
            divD.Children.Add(new MyViewModel("Team 2"));
            divD.Children.Add(new MyViewModel("Team 3"));
            divD.Children.Add(new MyViewModel("Team 4"));
            divD.Children.Add(new MyViewModel("Team 5"));

            MyViewModel divE = new MyViewModel("Division B");
            leagueB.Children.Add(divE);
            divE.Children.Add(new MyViewModel("Team Diamond"));
            divE.Children.Add(new MyViewModel("Team Heart"));
            divE.Children.Add(new MyViewModel("Team Club"));
            divE.Children.Add(new MyViewModel("Team Spade"));

            MyViewModel divF = new MyViewModel("Division C");
            leagueB.Children.Add(divF);
            divF.Children.Add(new MyViewModel("Team Alpha"));
            divF.Children.Add(new MyViewModel("Team Beta"));
            divF.Children.Add(new MyViewModel("Team Gamma"));
            divF.Children.Add(new MyViewModel("Team Delta"));
            divF.Children.Add(new MyViewModel("Team Epsilon"));
        }
    }
}
