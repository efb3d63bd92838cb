/*
 * UI tests of frmTrader. Each test restores the database, deletes log.txt, loads the form and
 * takes its private tree view. Helpers select nodes by menu, category and item index, and read or
 * set text boxes by field name. This lets tests double-click an item, start an add, or call
 * editDatabase directly with mode 0, 1 or 2. Each test then checks the rows in traders_data, the
 * text log.txt gained, and the items the tree shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArmaMySQL.Tests
{
    public class TraderTests : IDisposable
    {
        readonly frmTrader form;
        readonly TreeView tree;

        public TraderTests()
        {
            Db.Reset();
            // Starting without log.txt lets tests tell whether a change was logged; one test
            // checks that it never appears.
            File.Delete("log.txt");
            form = new frmTrader();
            Priv.Call(form, "frmTrader_Load", form, EventArgs.Empty);
            tree = Priv.Get<TreeView>(form, "tvTrader");
        }

        public void Dispose()
        {
            form.Dispose();
            Db.Reset();
        }

        string Text(string box) { return Priv.Get<Control>(form, box).Text; }
        void Set(string box, string text) { Priv.Get<Control>(form, box).Text = text; }
        /// <summary>
        /// The tree has three levels (trader, category, item), with indexes in the order the load
        /// produced them.
        /// </summary>
        string[] Items(int menu, int cat) { return tree.Nodes[menu].Nodes[cat].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); }

        void Select(int menu, int cat, int item = -1)
        {
            TreeNode n = tree.Nodes[menu].Nodes[cat];
            // A negative item selects the category node itself, which adding to a category needs.
            tree.SelectedNode = item < 0 ? n : n.Nodes[item];
        }

        [Fact]
        public void LoadFillsTreeFromMenuFileAndDatabase()
        {
            Assert.Equal(new[] { "Weapons Trader", "Supplies Trader" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Rifles", "Pistols" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "M16A2", "M4A1" }, Items(0, 0));
            Assert.Equal(new[] { "M9" }, Items(0, 1));
            Assert.Equal(new[] { "ItemBandage" }, Items(1, 0));
        }

        [Fact]
        public void DoubleClickOnItemShowsItsFields()
        {
            Select(0, 0, 1);
            Priv.Call(form, "TV_dblClick", tree, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

            // In order, the fields read index 2, item M4A1, type 1, stock 5, buy 3 ItemGoldBar
            // type 1, sell 2 ItemGoldBar type 1, order 1, tid 11 and afile trade_weapons.
            Assert.Equal(new[] { "2", "M4A1", "1", "5", "3", "ItemGoldBar", "1", "2", "ItemGoldBar", "1", "1", "11", "trade_weapons" },
                new[] { "txtP1Index", "txtP1Item", "txtP1Type", "txtP1Stock", "txtP1BuyCost", "txtP1Buy", "txtP1BuyType",
                        "txtP1SellCost", "txtP1Sell", "txtP1SellType", "txtP1Order", "txtP1Tid", "txtP1Afile" }.Select(Text));
        }

        void StartAdd()
        {
            Select(0, 1);
            // The add item is clicked with Pistols selected, and then only the name, the costs and
            // the currencies are filled in.
            Priv.Call(form, "ToolStripMenuItem_Click", Priv.Get<ToolStripMenuItem>(form, "mnuCatAddItem"), EventArgs.Empty);
            Set("txtP1Item", "Makarov");
            Set("txtP1BuyCost", "2");
            Set("txtP1Buy", "ItemGoldBar");
            Set("txtP1SellCost", "1");
            Set("txtP1Sell", "ItemGoldBar");
        }

        [Fact]
        public void AddItemInsertsLogsAndShowsIt()
        {
            StartAdd();
            Assert.Equal("Add", Text("btnP1Save"));
            // The new row takes tid 12, the tid of the Pistols row M9.
            Assert.Equal("12", Text("txtP1Tid"));
            Assert.True((bool)Priv.Call(form, "testText"));
            // testText must pass first. Mode 1 then inserts, and the check query expects qty 10
            // and afile trade_weapons although the test set neither, so the form supplies both.
            Priv.Call(form, "editDatabase", (byte)1, "");

            Assert.Equal("[2,\"ItemGoldBar\",1]", Db.Scalar("select buy from traders_data where item = '[\"Makarov\",1]' and tid = 12 and qty = 10 and afile = 'trade_weapons'"));
            Assert.Contains("INSERT INTO `traders_data`", File.ReadAllText("log.txt"));
            Assert.Equal(new[] { "M9", "Makarov" }, Items(0, 1));
        }

        [Fact]
        public void AddItemToEmptyCategoryTakesItsTid()
        {
            // With the tid 12 rows deleted and the form reloaded, Pistols has no items, yet the
            // add still offers tid 12.
            Db.Scalar("delete from traders_data where tid = 12");
            Priv.Call(form, "frmTrader_Load", form, EventArgs.Empty);
            StartAdd();
            Assert.Equal("12", Text("txtP1Tid"));
            Priv.Call(form, "editDatabase", (byte)1, "");

            Assert.Equal(new[] { "Makarov" }, Items(0, 1));
        }

        [Fact]
        public void SaveWithBadNumberShowsErrorAndWritesNothing()
        {
            Action save = () => Priv.Call(form, "btnP1Save_Click", form, EventArgs.Empty);
            StartAdd();
            Set("txtP1Stock", "ten");
            // Three bad saves each show one Error box: stock "ten", type 40000, and sell type "x"
            // on an existing item.
            var boxes = Priv.ClosingBoxes(save);
            Set("txtP1Stock", "10");
            Set("txtP1Type", "40000");
            boxes.AddRange(Priv.ClosingBoxes(save));
            Select(0, 1, 0);
            Priv.Call(form, "TV_dblClick", tree, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Set("txtP1SellType", "x");
            boxes.AddRange(Priv.ClosingBoxes(save));

            Assert.Equal(new[] { "Error", "Error", "Error" }, boxes);
            // Four rows remain and no log appears, so none of the failed saves wrote or logged
            // anything.
            Assert.Equal(4L, Db.Scalar("select count(*) from traders_data"));
            Assert.False(File.Exists("log.txt"));
        }

        [Fact]
        public void EditItemUpdatesLogsAndShowsIt()
        {
            Select(0, 1, 0);
            Priv.Call(form, "TV_dblClick", tree, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Set("txtP1Item", "M9SD");
            Set("txtP1Stock", "7");
            Priv.Call(form, "editDatabase", (byte)0, "");

            Assert.Equal("[\"M9SD\",1]", Db.Scalar("select item from traders_data where id = 3 and qty = 7 and tid = 12"));
            Assert.Contains("update traders_data", File.ReadAllText("log.txt"));
            Assert.Equal(new[] { "M9SD" }, Items(0, 1));

            // With no node selected, mode 0 still updates the row last loaded (id 3) to qty 6.
            // Db.Scalar returns that int column as an int, not a long.
            tree.SelectedNode = null;
            Set("txtP1Stock", "6");
            Priv.Call(form, "editDatabase", (byte)0, "");
            Assert.Equal(6, Db.Scalar("select qty from traders_data where id = 3"));
        }

        [Fact]
        public void DeleteItemRemovesLogsAndDropsIt()
        {
            Select(0, 0, 0);
            // getData(false) returns the selected item's row, ID 1 for M16A2, and its ID goes to
            // mode 2 as text.
            Trader_Data d = (Trader_Data)Priv.Call(form, "getData", false);
            Assert.Equal(1, d.ID);
            Priv.Call(form, "editDatabase", (byte)2, d.ID.ToString());

            Assert.Equal(0L, Db.Scalar("select count(*) from traders_data where id = 1"));
            // The log keeps the delete statement with the id quoted.
            Assert.Contains("delete from `traders_data` where id = '1'", File.ReadAllText("log.txt"));
            Assert.Equal(new[] { "M4A1" }, Items(0, 0));
        }

        [Fact]
        public void TraderDataTableFollowsConfig()
        {
            string ini = File.ReadAllText("config.ini");
            // traders_copy holds every row except id 1, so a tree built from it shows only M4A1
            // under Rifles.
            Db.Scalar("drop table if exists traders_copy; create table traders_copy like traders_data; insert into traders_copy select * from traders_data where id <> 1");
            try
            {
                // The TradersData key names the table that the form reads from and deletes from.
                File.WriteAllText("config.ini", ini.Replace("TradersData=traders_data", "TradersData=traders_copy"));
                Priv.Call(form, "frmTrader_Load", form, EventArgs.Empty);
                Assert.Equal(new[] { "M4A1" }, Items(0, 0));
                Select(0, 0, 0);
                Priv.Call(form, "editDatabase", (byte)2, "2");

                Assert.Empty(Items(0, 0));
                // Row 2 is gone from the copy but still in traders_data, so the delete also
                // followed the configured table.
                Assert.Equal(1L, Db.Scalar("select count(*) from traders_data where id = 2"));
            }
            finally
            {
                // The original config and the database are put back in finally, even when an
                // assertion fails.
                File.WriteAllText("config.ini", ini);
                Db.Scalar("drop table traders_copy");
            }
        }
    }
}
