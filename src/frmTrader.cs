/*
 * Edits trader item rows stored in a MySQL table, grouped by trader menus parsed from an SQF file.
 * On load, config.ini gives the SQF path and instance number, readTraderSQF turns each menu_ block
 * into a TraderSQF, and fillTreeFromMenus builds a three-level tree of menu, category and item by
 * matching each category's Refrance against each row's TID. Clicks on the tree select a node, and
 * getData maps the node's indices back to a Trader_Data row by walking tSQF.Values and counting
 * matches in td.Data order. The edit panel shows that row, and saving or deleting formats an SQL
 * statement, runs it, logs it and rebuilds the tree. getData depends on tSQF.Values and td.Data
 * keeping the order the tree was built from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ArmaMySQL
{
    public class frmTrader : Form
    {
        /// <summary>
        /// Trader and item rows for the configured instance; replaced on every tree rebuild and
        /// read by getData and the list handlers, so the first rebuild in frmTrader_Load must run
        /// before any click is handled.
        /// </summary>
        MySQL.TraderData td;
        /// <summary>
        /// Parsed menus keyed by the full menu_ name; the tree's top-level node order follows the
        /// order of Values.
        /// </summary>
        IDictionary<string, TraderSQF> tSQF;
        /// <summary>
        /// Size captured at load and restored by the default case of ResizeForm.
        /// </summary>
        int frmWidth, frmHeight;
        int instance;

        /// <summary>
        /// Set by the lbTraders branch of List_dblClick (TryGetValue leaves it null when no menu
        /// matches) and read by the lbCat branch.
        /// </summary>
        TraderSQF traderSQF;

        public frmTrader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captures the starting size before any ResizeForm call, then loads the menus and
        /// instance, which fillTreeFromMenus needs, before building the tree.
        /// </summary>
        private void frmTrader_Load(object sender, EventArgs e)
        {
            frmWidth = this.Width;
            frmHeight = this.Height;

            IniFile key = new IniFile("config.ini");
            tSQF = readTraderSQF(key.getKey("[CONFIG]", "TraderSQF"));
            // Convert.ToInt32 throws FormatException if the configured value is not a whole
            // number.
            instance = Convert.ToInt32(key.getKey("[CONFIG]", "Instance"));

            fillTreeFromMenus();
        }

        /// <summary>
        /// Builds the tree from the trader rows: each trader gets a node labelled with its desc,
        /// its categories come from the menu keyed menu_ plus its Classname, and each category
        /// holds the rows whose TID equals its Refrance. A trader with no matching menu still gets
        /// a node, with no children.
        /// </summary>
        private void fillTreeFromTraders(TreeNode tn = null)
        {
            // Reloads from the database on each call so the tree reflects the current table.
            td = new MySQL.TraderData(instance);

            tvTrader.Nodes.Clear();

            TraderSQF tsqf;
            foreach (Traders t in td.traders)
            {
                List<TreeNode> cat = new List<TreeNode>();
                // A Classname of X looks up the key menu_X, the same form readTraderSQF stores.
                if (tSQF.TryGetValue("menu_" + t.Classname, out tsqf))
                {
                    foreach (TraderSQF.CatagoryEntry c in tsqf.Catagory)
                    {
                        List<TreeNode> items = new List<TreeNode>();
                        foreach (Trader_Data td_d in td.Data)
                        {
                            if (td_d.TID == c.Refrance)
                            {
                                items.Add(new TreeNode(td_d.Item.ClassName));
                            }
                        }

                        cat.Add(new TreeNode(c.Catagory, items.ToArray()));
                    }
                }

                tvTrader.Nodes.Add(new TreeNode(t.desc, cat.ToArray()));
            }
        }

        /// <summary>
        /// Builds the tree from the parsed menus, so every menu in the SQF file appears in
        /// tSQF.Values order even without a database trader. Each category node holds the rows
        /// whose TID equals its Refrance, in td.Data order, which is the order getData counts when
        /// it decodes a node position.
        /// </summary>
        private void fillTreeFromMenus(TreeNode tn = null)
        {
            td = new MySQL.TraderData(instance);

            tvTrader.Nodes.Clear();

            List<TreeNode> categoryNode;
            foreach (TraderSQF TSQF in tSQF.Values)
            {
                categoryNode = new List<TreeNode>();
                foreach (TraderSQF.CatagoryEntry c in TSQF.Catagory)
                {
                    List<TreeNode> items = new List<TreeNode>();
                    foreach (Trader_Data td_d in td.Data)
                    {
                        if (td_d.TID == c.Refrance)
                        {
                            items.Add(new TreeNode(td_d.Item.ClassName));
                        }
                    }

                    categoryNode.Add(new TreeNode(c.Catagory, items.ToArray()));
                }
                // Falls back to the raw menu name when no trader row matches.
                string treeNodName = TSQF.Name;
                foreach (Traders t in td.traders)
                {
                    // Remove(0, 5) strips the five-character menu_ prefix, so menu_X is compared
                    // as X; every key starts with menu_ because readTraderSQF accepts only such
                    // lines.
                    if (TSQF.Name.Remove(0, 5) == t.Classname)
                    {
                        treeNodName = t.desc;
                        break;
                    }
                }
                tvTrader.Nodes.Add(new TreeNode(treeNodName, categoryNode.ToArray()));
            }
        }

        /// <summary>
        /// Scans a fixed mission file for createVehicle assignment lines and appends each vehicle
        /// class name to txtMas.
        /// </summary>
        private void test()
        {
            String[] sqf = File.ReadAllLines(@"C:\Users\Ixviren\Documents\ArmA 2 Other Profiles\Remix\missions\AddinCars.Chernarus\mission.sqf");
            String str;
            foreach (String s in sqf)
            {
                if (s.Contains(" _this = createVehicle ["))
                {
                    // Cuts one character before the first comma to drop the closing quote, then
                    // removes the prefix; for example '  _this = createVehicle ["UAZ", ...' yields
                    // UAZ. The prefix text, including its two leading spaces, must match exactly
                    // for the Replace to remove it.
                    str = s.Substring(0, s.IndexOf(',') - 1).Replace("  _this = createVehicle [\"", "");
                    txtMas.AppendText(string.Format("{0}\n", str));
                }
            }
        }

        #region Parse SQF files

        /// <summary>
        /// Each block is a header line starting with menu_ followed by exactly three lines read by
        /// fixed offset: categories, traders and the moral value. A header within the last three
        /// lines throws IndexOutOfRangeException, and a repeated name makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private IDictionary<string, TraderSQF> readTraderSQF(String path)
        {
            String[] input = File.ReadAllLines(path);
            IDictionary<string, TraderSQF> traderSQF = new Dictionary<string, TraderSQF>();
            for (int i = 0; i < input.Count(); i++)
            {
                if (input[i].StartsWith("menu_"))
                {
                    // The name is everything before the first space; a header with no space gives
                    // IndexOf -1 and Substring throws ArgumentOutOfRangeException.
                    String Name = input[i].Substring(0, input[i].IndexOf(" "));
                    // Example: '\t[["Food",601],["Drinks",602]],' loses tabs and quotes, '],['
                    // becomes '|', the outer brackets and comma are trimmed, and the split gives
                    // "Food,601" and "Drinks,602", which TraderSQF splits again.
                    String[] Catagory = input[i + 1].Replace("\t", "").Replace("\"", "").Replace("],[", "|").Trim(new char[] { '[', ']', ',' }).Split('|');
                    // Same cleanup but split on commas, so '["a","b"],' gives a and b.
                    String[] Trader = input[i + 2].Replace("\t", "").Replace("\"", "").Trim(new char[] { '[', ']', ',' }).Split(',');
                    // Only brackets are trimmed here, so a trailing comma stays in the moral
                    // value.
                    String Moral = input[i + 3].Replace("\t", "").Replace("\"", "").Trim(new char[] { '[', ']' });
                    traderSQF.Add(Name, new TraderSQF(Name, Catagory, Trader, Moral));
                }
            }
            return traderSQF;
        }
        #endregion

        #region Events

        #region Double Click

        /// <summary>
        /// Shared by both list boxes and told apart by control Name. lbTraders uses its selected
        /// index directly into td.traders and lists that trader's menu categories; lbCat then lists
        /// the rows whose TID equals the chosen category's Refrance in the stored menu.
        /// </summary>
        private void List_dblClick(object sender, MouseEventArgs e)
        {
            ListBox s = (ListBox)sender;
            if (s.Name == "lbTraders")
            {
                lbCat.Items.Clear();

                if (tSQF.TryGetValue("menu_" + td.traders[s.SelectedIndex].Classname, out traderSQF))
                {
                    foreach (TraderSQF.CatagoryEntry s_c in traderSQF.Catagory)
                    {
                        lbCat.Items.Add(s_c.Catagory);
                    }
                }
            }
            else if (s.Name == "lbCat")
            {
                lbItems.Items.Clear();
                foreach (Trader_Data i in td.Data)
                {
                    int refrace = traderSQF.Catagory[s.SelectedIndex].Refrance;
                    if (i.TID == refrace) lbItems.Items.Add(i.Item);
                }
            }
        }

        /// <summary>
        /// Depth counts path separators in FullPath: a menu node has 0, a category 1 and an item 2.
        /// Item nodes load the row and open the edit panel; any other node restores the original
        /// size.
        /// </summary>
        private void TV_dblClick(object sender, MouseEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            if (tv.SelectedNode == null) return;

            String s = tv.SelectedNode.FullPath;
            // Example: FullPath "Bandit\Food\ItemSoda" splits into three parts, so depth is 2; a
            // backslash inside a node label would add to the count.
            int depth = s.Split('\\').Count() - 1;
            if (depth > 1)
            {
                DisplayItem();

                ResizeForm(1);
            }
            else if (depth > -1)
            {
                ResizeForm(0);
            }
        }

        #endregion Double Click

        #region MouseClick

        /// <summary>
        /// A right-click does not move the TreeView selection by itself, so the node is selected
        /// here because getData and the menu handlers all read SelectedNode.
        /// </summary>
        private void TV_NodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            tv.SelectedNode = e.Node;
            if (e.Button == MouseButtons.Right)
            {
                Point p = tv.PointToScreen(new Point(e.X, e.Y));
                String s = tv.SelectedNode.FullPath;
                // Same depth rule as TV_dblClick: category nodes show the add menu, item nodes
                // load the row and show the delete menu.
                int depth = s.Split('\\').Count() - 1;
                switch (depth)
                {
                    case 0:
                        break;
                    case 1:
                        mnuCat.Show(p);
                        break;
                    case 2:
                        DisplayItem();
                        mnuItem.Show(p);
                        break;
                    default:
                        return;
                }
            }
        }

        #endregion MouseClick

        /// <summary>
        /// Dispatches by the clicked item's Name; the add case runs from a category node and the
        /// delete case from an item node, matching the menus TV_NodeClick shows.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolClicked = (ToolStripMenuItem)sender;

            switch (toolClicked.Name)
            {
                case "mnuTraderNew":
                    break;
                case "mnuCatAddItem":
                    clearText();
                    // getData(true) treats the selected node as a category and returns its first
                    // row; for an empty category a blank row is built whose TID is that category's
                    // Refrance, so the new item lands in the selected category.
                    Trader_Data first = getData(true) ?? new Trader_Data(0, new ItemString("", 1), 0, null, null, 0,
                        tSQF.Values.ToArray()[tvTrader.SelectedNode.Parent.Index].Catagory[tvTrader.SelectedNode.Index].Refrance, "");
                    txtP1Tid.Text = first.TID.ToString();
                    // Defaults for a new row; clearText leaves the cost and buy and sell fields
                    // alone, so they keep what the panel last showed.
                    txtP1Stock.Text = "10";
                    txtP1Order.Text = "0";
                    txtP1BuyType.Text = "1";
                    txtP1SellType.Text = "1";
                    txtP1Afile.Text = first.Afile;
                    txtP1Type.Text = first.Item.Type.ToString();

                    // Runs after getData, which shows the ID field and sets the button to Save, so
                    // the panel ends in add mode; btnP1Save_Click chooses insert or update from
                    // this button text.
                    lblIdx.Hide();
                    txtP1Index.Hide();
                    btnP1Save.Text = "Add";
                    ResizeForm(1);

                    break;
                case "mnuItemEdit":
                    ResizeForm(1);
                    break;
                case "mnuItemDelete":
                    // The selected node is an item here, so getData decodes the trader, category
                    // and item indices.
                    Trader_Data d = getData();
                    DialogResult diagResu = MessageBox.Show(
                        string.Format("Are you sure you wish to delete {0}? press ok to continue", d.Item.ClassName), "Delete Item",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (diagResu == DialogResult.OK)
                    {
                        editDatabase(2, d.ID.ToString());
                    }
                    break;
            }

        }

        /// <summary>
        /// Copies the row for the selected item node into the edit panel; getData returns null when
        /// no row sits at that position, so an item node must be selected.
        /// </summary>
        private void DisplayItem()
        {
            Trader_Data t_d = getData();

            txtP1Index.Text = t_d.ID.ToString();
            txtP1Item.Text = t_d.Item.ClassName;
            txtP1Type.Text = t_d.Item.Type.ToString();
            txtP1Stock.Text = t_d.QTY.ToString();

            txtP1BuyCost.Text = t_d.Buy.QTY.ToString();
            txtP1Buy.Text = t_d.Buy.ClassName;
            txtP1BuyType.Text = t_d.Buy.Type.ToString();

            txtP1SellCost.Text = t_d.Sell.QTY.ToString();
            txtP1Sell.Text = t_d.Sell.ClassName;
            txtP1SellType.Text = t_d.Sell.Type.ToString();

            txtP1Order.Text = t_d.Order.ToString();
            txtP1Tid.Text = t_d.TID.ToString();
            txtP1Afile.Text = t_d.Afile;

        }

        /// <summary>
        /// Hides both panels, then shows at most one: 1 shows the item panel at height 590, 2 the
        /// category panel at height 444, and any other value restores the load-time size.
        /// </summary>
        private void ResizeForm(byte val)
        {
            panNewItem.Hide();
            panNewCat.Hide();
            switch (val)
            {
                case 1:
                    panNewItem.Show();
                    this.Height = 590;
                    break;
                case 2:
                    panNewCat.Show();
                    this.Height = 444;
                    break;
                default:
                    this.Width = frmWidth;
                    this.Height = frmHeight;
                    break;
            }
        }

        /// <summary>
        /// Escapes a value with MySqlHelper.EscapeString for placing inside the quoted literals
        /// below; null becomes an empty string.
        /// </summary>
        private static String sqlEscape(String value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// type 0 updates the row whose id is in txtP1Index, 1 inserts a row, 2 deletes the row
        /// with the given id, and other values do nothing. Each statement is executed, then logged
        /// with identical text, and the tree is rebuilt from fresh data.
        /// </summary>
        private void editDatabase(byte type, String id = "")
        {
            TreeNode tn = tvTrader.SelectedNode;

            ItemString i;
            BuySellString buy, sell;
            String table = MySQL.SqlHelper.GetTableName("TradersData");
            switch (type)
            {
                case 0: //update
                    // Convert.ToInt16 throws on non-numeric type fields; btnP1Save_Click runs
                    // testText first so these parse.
                    i = new ItemString(txtP1Item.Text, Convert.ToInt16(txtP1Type.Text));
                    buy = new BuySellString(txtP1BuyCost.Text, txtP1Buy.Text, Convert.ToInt16(txtP1BuyType.Text));
                    sell = new BuySellString(txtP1SellCost.Text, txtP1Sell.Text, Convert.ToInt16(txtP1SellType.Text));

                    // Item, buy and sell are stored as the strings their GetString methods build,
                    // and all numeric columns are written as quoted text.
                    MySQL.execute(String.Format("update {8} set `item` = '{0}',`qty` = '{1}',`buy` = '{2}',`Sell` = '{3}',`order` = '{4}',`tid` = '{5}',`afile` = '{6}' where `id` = '{7}'",
                        sqlEscape(i.GetString()), sqlEscape(txtP1Stock.Text), sqlEscape(buy.GetString()), sqlEscape(sell.GetString()), sqlEscape(txtP1Order.Text), sqlEscape(txtP1Tid.Text), sqlEscape(txtP1Afile.Text), sqlEscape(txtP1Index.Text), table));

                    Logger.Log(String.Format("update {8} set `item` = '{0}',`qty` = '{1}',`buy` = '{2}',`Sell` = '{3}',`order` = '{4}',`tid` = '{5}',`afile` = '{6}' where `id` = '{7}'",
                        sqlEscape(i.GetString()), sqlEscape(txtP1Stock.Text), sqlEscape(buy.GetString()), sqlEscape(sell.GetString()), sqlEscape(txtP1Order.Text), sqlEscape(txtP1Tid.Text), sqlEscape(txtP1Afile.Text), sqlEscape(txtP1Index.Text), table));
                    // Rebuilding clears every node, so the current selection and expansion state
                    // are lost.
                    fillTreeFromMenus(tn);
                    break;
                case 1: //add
                    i = new ItemString(txtP1Item.Text, Convert.ToInt16(txtP1Type.Text));
                    buy = new BuySellString(txtP1BuyCost.Text, txtP1Buy.Text, Convert.ToInt16(txtP1BuyType.Text));
                    sell = new BuySellString(txtP1SellCost.Text, txtP1Sell.Text, Convert.ToInt16(txtP1SellType.Text));

                    MySQL.execute(String.Format("INSERT INTO `{8}`(`item`,`qty`,`buy`,`sell`,`order`,`tid`,`afile`)" +
                        "VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}');",
                        sqlEscape(i.GetString()), sqlEscape(txtP1Stock.Text), sqlEscape(buy.GetString()), sqlEscape(sell.GetString()), sqlEscape(txtP1Order.Text), sqlEscape(txtP1Tid.Text), sqlEscape(txtP1Afile.Text), sqlEscape(txtP1Index.Text), table));

                    Logger.Log(String.Format("INSERT INTO `{8}`(`item`,`qty`,`buy`,`sell`,`order`,`tid`,`afile`)" +
                        "VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}');",
                        sqlEscape(i.GetString()), sqlEscape(txtP1Stock.Text), sqlEscape(buy.GetString()), sqlEscape(sell.GetString()), sqlEscape(txtP1Order.Text), sqlEscape(txtP1Tid.Text), sqlEscape(txtP1Afile.Text), sqlEscape(txtP1Index.Text), table));
                    fillTreeFromMenus(tn);
                    break;
                case 2: //delete
                    MySQL.execute(String.Format("delete from `{1}` where id = '{0}'", sqlEscape(id), table));
                    Logger.Log(String.Format("delete from `{1}` where id = '{0}'", sqlEscape(id), table));
                    fillTreeFromMenus(tn);
                    break;
                default:
                    break;
            }
        }
        #endregion Events

        /// <summary>
        /// Validates the numeric fields first, then asks for confirmation and inserts when the
        /// button reads Add or updates otherwise.
        /// </summary>
        private void btnP1Save_Click(object sender, EventArgs e)
        {
            DialogResult diagResu;
            if (!testText())
            {
                MessageBox.Show("Erro invalid value entered", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (btnP1Save.Text == "Add")
            {
                diagResu = MessageBox.Show("Press ok to confirm adding new item to database", "Add",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (diagResu == DialogResult.OK)
                {
                    editDatabase(1);
                }
            }
            else
            {
                diagResu = MessageBox.Show("Press ok to confirm update", "Update Item",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (diagResu == DialogResult.OK)
                {
                    editDatabase(0);
                }
            }
        }

        /// <summary>
        /// Checks each numeric field parses: short for the three type fields, matching the
        /// Convert.ToInt16 calls in editDatabase, and int for stock, costs, order and tid. Item,
        /// index and afile text are not checked.
        /// </summary>
        private Boolean testText()
        {
            int i;
            short s;
            if (!short.TryParse(txtP1Type.Text, out s)) return false;
            if (!int.TryParse(txtP1Stock.Text, out i)) return false;
            if (!int.TryParse(txtP1BuyCost.Text, out i)) return false;
            if (!short.TryParse(txtP1BuyType.Text, out s)) return false;
            if (!int.TryParse(txtP1SellCost.Text, out i)) return false;
            if (!short.TryParse(txtP1SellType.Text, out s)) return false;
            if (!int.TryParse(txtP1Order.Text, out i)) return false;
            if (!int.TryParse(txtP1Tid.Text, out i)) return false;

            return true;
        }
        private void clearText()
        {
            txtP1Index.Text = "";
            txtP1Item.Text = "";
            txtP1Type.Text = "";
            txtP1Stock.Text = "";

            txtP1BuyType.Text = "";
            txtP1SellType.Text = "";

            txtP1Order.Text = "";
            txtP1Tid.Text = "";
            txtP1Afile.Text = "";
        }

        /// <summary>
        /// Maps the selected node to a row by position: traderIndex picks the menu from
        /// tSQF.Values, catIndex its category, and itemIndex counts rows whose TID equals that
        /// category's Refrance in td.Data order. Example: an item at index 2 under category 1
        /// returns the third row matching category 1's Refrance. With getFirstInRef the node is a
        /// category and the first match is returned; null means the category has too few matches.
        /// </summary>
        private Trader_Data getData(Boolean getFirstInRef = false)
        {
            /* 
             * Selected Nodes desc
             * Trader = parent.parent                       ( \Trader\Catagory\Item )
             * Catagory = parent                        ( \Catagory\Item )
             * Item = 0
             */
            /* 
             * [0] Trader
             * [1] cat
             * [2] item
             */

            int traderIndex, catIndex, itemIndex;

            if (getFirstInRef)
            {
                traderIndex = tvTrader.SelectedNode.Parent.Index;
                catIndex = tvTrader.SelectedNode.Index;
                itemIndex = 0;
            }
            else
            {
                traderIndex = tvTrader.SelectedNode.Parent.Parent.Index;
                catIndex = tvTrader.SelectedNode.Parent.Index;
                itemIndex = tvTrader.SelectedNode.Index;
            }

            // Indexes a fresh array of Values; the position matches the tree's top-level order
            // only because fillTreeFromMenus enumerates the same Values.
            TraderSQF tsqf = tSQF.Values.ToArray()[traderIndex];

            if (tsqf != null)
            {
                // Side effect: puts the panel in edit mode, which the add-item handler overrides
                // after calling this.
                lblIdx.Show();
                txtP1Index.Show();
                btnP1Save.Text = "Save";
                // j counts only rows in the chosen category, so it lines up with child node
                // indices.
                int j = 0;
                foreach (Trader_Data i in td.Data)
                {
                    if (i.TID == tsqf.Catagory[catIndex].Refrance)
                    {
                        if (j == itemIndex)
                        {
                            return i;
                        }
                        j++;
                    }
                }
            }
            return null;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the context menus so Dispose releases them.
        /// </summary>
        private IContainer components = null;
        private ListBox lbTraders;
        private ListBox lbCat;
        private ListBox lbItems;
        private TreeView tvTrader;
        private TextBox txtBuy;
        private TextBox txtBuyType;
        private TextBox txtBuyqty;
        private Label label1;
        private TextBox txtItemType;
        private TextBox txtItem;
        private Label label2;
        private Label label3;
        private TextBox txtItemQty;
        private TextBox txtSellqty;
        private TextBox txtSellType;
        private TextBox txtSell;
        private Label label4;
        private Label label5;
        private TextBox txtOrder;
        private Label label6;
        private TextBox txtTID;
        private Label label7;
        private TextBox txtAfile;
        private Label label8;
        private TextBox txtIndex;
        private Label label13;
        private Label label9;
        /// <summary>
        /// Shown by TV_NodeClick on right-click of an item node.
        /// </summary>
        private ContextMenuStrip mnuItem;
        /// <summary>
        /// Shown by TV_NodeClick on right-click of a category node.
        /// </summary>
        private ContextMenuStrip mnuCat;
        private ToolStripMenuItem mnuCatAddItem;
        private Panel panNewItem;
        private Button btnP1Save;
        private Label label10;
        private Label label12;
        private TextBox txtP1Tid;
        private Label label14;
        private TextBox txtP1Order;
        private Label label15;
        private Label label16;
        private Label label17;
        private TextBox txtP1SellCost;
        private TextBox txtP1SellType;
        private TextBox txtP1Stock;
        private Label label18;
        private Label label19;
        private TextBox txtP1Type;
        private TextBox txtP1Item;
        private Label label20;
        private TextBox txtP1BuyCost;
        private TextBox txtP1BuyType;
        private ContextMenuStrip mnuTrader;
        private ToolStripMenuItem mnuTraderNew;
        private TextBox txtP1Index;
        private Label lblIdx;
        private Panel panNewCat;
        private Button btnCatSave;
        private TextBox txtCat;
        /// <summary>
        /// Editable combo box; editDatabase reads its Text like the text boxes beside it.
        /// </summary>
        private ComboBox txtP1Buy;
        private ComboBox txtP1Sell;
        private ComboBox txtP1Afile;
        private ToolStripMenuItem mnuItemDelete;
        private TextBox txtMas;
        private MenuStrip mnuMain;
        private ToolStripMenuItem traderToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and wires the controls: both list boxes share List_dblClick, the tree
        /// uses TV_NodeClick and TV_dblClick, the add and delete menu items share
        /// ToolStripMenuItem_Click, and btnP1Save uses btnP1Save_Click. The buy and sell combo
        /// boxes get the same class name list, and panNewCat sits inside panNewItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTraders = new System.Windows.Forms.ListBox();
            this.lbCat = new System.Windows.Forms.ListBox();
            this.lbItems = new System.Windows.Forms.ListBox();
            this.tvTrader = new System.Windows.Forms.TreeView();
            this.txtBuy = new System.Windows.Forms.TextBox();
            this.txtBuyType = new System.Windows.Forms.TextBox();
            this.txtBuyqty = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtItemType = new System.Windows.Forms.TextBox();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtItemQty = new System.Windows.Forms.TextBox();
            this.txtSellqty = new System.Windows.Forms.TextBox();
            this.txtSellType = new System.Windows.Forms.TextBox();
            this.txtSell = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAfile = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.mnuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCatAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panNewItem = new System.Windows.Forms.Panel();
            this.txtP1Afile = new System.Windows.Forms.ComboBox();
            this.txtP1Index = new System.Windows.Forms.TextBox();
            this.txtP1Sell = new System.Windows.Forms.ComboBox();
            this.lblIdx = new System.Windows.Forms.Label();
            this.txtP1Buy = new System.Windows.Forms.ComboBox();
            this.btnP1Save = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtP1Tid = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtP1Order = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtP1SellCost = new System.Windows.Forms.TextBox();
            this.txtP1SellType = new System.Windows.Forms.TextBox();
            this.txtP1Stock = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtP1Type = new System.Windows.Forms.TextBox();
            this.txtP1Item = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtP1BuyCost = new System.Windows.Forms.TextBox();
            this.txtP1BuyType = new System.Windows.Forms.TextBox();
            this.panNewCat = new System.Windows.Forms.Panel();
            this.btnCatSave = new System.Windows.Forms.Button();
            this.txtCat = new System.Windows.Forms.TextBox();
            this.mnuTrader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTraderNew = new System.Windows.Forms.ToolStripMenuItem();
            this.txtMas = new System.Windows.Forms.TextBox();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.traderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem.SuspendLayout();
            this.mnuCat.SuspendLayout();
            this.panNewItem.SuspendLayout();
            this.panNewCat.SuspendLayout();
            this.mnuTrader.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTraders
            // 
            this.lbTraders.FormattingEnabled = true;
            this.lbTraders.Location = new System.Drawing.Point(507, 2);
            this.lbTraders.Name = "lbTraders";
            this.lbTraders.Size = new System.Drawing.Size(171, 342);
            this.lbTraders.TabIndex = 0;
            this.lbTraders.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.List_dblClick);
            // 
            // lbCat
            // 
            this.lbCat.FormattingEnabled = true;
            this.lbCat.Location = new System.Drawing.Point(684, 2);
            this.lbCat.Name = "lbCat";
            this.lbCat.Size = new System.Drawing.Size(203, 342);
            this.lbCat.TabIndex = 1;
            this.lbCat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.List_dblClick);
            // 
            // lbItems
            // 
            this.lbItems.FormattingEnabled = true;
            this.lbItems.Location = new System.Drawing.Point(893, 2);
            this.lbItems.Name = "lbItems";
            this.lbItems.Size = new System.Drawing.Size(203, 342);
            this.lbItems.TabIndex = 2;
            // 
            // tvTrader
            // 
            this.tvTrader.Location = new System.Drawing.Point(4, 28);
            this.tvTrader.Name = "tvTrader";
            this.tvTrader.Size = new System.Drawing.Size(316, 342);
            this.tvTrader.TabIndex = 3;
            this.tvTrader.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_NodeClick);
            this.tvTrader.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TV_dblClick);
            // 
            // txtBuy
            // 
            this.txtBuy.Location = new System.Drawing.Point(843, 437);
            this.txtBuy.Name = "txtBuy";
            this.txtBuy.Size = new System.Drawing.Size(151, 20);
            this.txtBuy.TabIndex = 4;
            this.txtBuy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBuyType
            // 
            this.txtBuyType.Location = new System.Drawing.Point(1000, 437);
            this.txtBuyType.Name = "txtBuyType";
            this.txtBuyType.Size = new System.Drawing.Size(29, 20);
            this.txtBuyType.TabIndex = 5;
            this.txtBuyType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBuyqty
            // 
            this.txtBuyqty.Location = new System.Drawing.Point(809, 437);
            this.txtBuyqty.Name = "txtBuyqty";
            this.txtBuyqty.Size = new System.Drawing.Size(28, 20);
            this.txtBuyqty.TabIndex = 6;
            this.txtBuyqty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(843, 384);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Item";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtItemType
            // 
            this.txtItemType.Location = new System.Drawing.Point(1000, 398);
            this.txtItemType.Name = "txtItemType";
            this.txtItemType.Size = new System.Drawing.Size(29, 20);
            this.txtItemType.TabIndex = 9;
            this.txtItemType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(843, 398);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(151, 20);
            this.txtItem.TabIndex = 8;
            this.txtItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(997, 383);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(789, 383);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Stock";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtItemQty
            // 
            this.txtItemQty.Location = new System.Drawing.Point(809, 398);
            this.txtItemQty.Name = "txtItemQty";
            this.txtItemQty.Size = new System.Drawing.Size(28, 20);
            this.txtItemQty.TabIndex = 12;
            this.txtItemQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSellqty
            // 
            this.txtSellqty.Location = new System.Drawing.Point(809, 479);
            this.txtSellqty.Name = "txtSellqty";
            this.txtSellqty.Size = new System.Drawing.Size(28, 20);
            this.txtSellqty.TabIndex = 15;
            this.txtSellqty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSellType
            // 
            this.txtSellType.Location = new System.Drawing.Point(1000, 479);
            this.txtSellType.Name = "txtSellType";
            this.txtSellType.Size = new System.Drawing.Size(29, 20);
            this.txtSellType.TabIndex = 14;
            this.txtSellType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSell
            // 
            this.txtSell.Location = new System.Drawing.Point(843, 479);
            this.txtSell.Name = "txtSell";
            this.txtSell.Size = new System.Drawing.Size(151, 20);
            this.txtSell.TabIndex = 13;
            this.txtSell.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(843, 421);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Buy";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(846, 463);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Sell";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(809, 519);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(28, 20);
            this.txtOrder.TabIndex = 19;
            this.txtOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(783, 502);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Order";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtTID
            // 
            this.txtTID.Location = new System.Drawing.Point(843, 519);
            this.txtTID.Name = "txtTID";
            this.txtTID.Size = new System.Drawing.Size(28, 20);
            this.txtTID.TabIndex = 21;
            this.txtTID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(843, 503);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "tID";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAfile
            // 
            this.txtAfile.Location = new System.Drawing.Point(877, 519);
            this.txtAfile.Name = "txtAfile";
            this.txtAfile.Size = new System.Drawing.Size(152, 20);
            this.txtAfile.TabIndex = 23;
            this.txtAfile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(877, 503);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(152, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "afile";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtIndex
            // 
            this.txtIndex.Location = new System.Drawing.Point(766, 398);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(32, 20);
            this.txtIndex.TabIndex = 32;
            this.txtIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(761, 382);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 31;
            this.label13.Text = "Index";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(789, 421);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Cost";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mnuItem
            // 
            this.mnuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemDelete});
            this.mnuItem.Name = "mnuTextFile";
            this.mnuItem.Size = new System.Drawing.Size(135, 26);
            // 
            // mnuItemDelete
            // 
            this.mnuItemDelete.Name = "mnuItemDelete";
            this.mnuItemDelete.Size = new System.Drawing.Size(134, 22);
            this.mnuItemDelete.Text = "Delete Item";
            this.mnuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // mnuCat
            // 
            this.mnuCat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCatAddItem});
            this.mnuCat.Name = "mnuCat";
            this.mnuCat.Size = new System.Drawing.Size(124, 26);
            // 
            // mnuCatAddItem
            // 
            this.mnuCatAddItem.Name = "mnuCatAddItem";
            this.mnuCatAddItem.Size = new System.Drawing.Size(123, 22);
            this.mnuCatAddItem.Text = "Add Item";
            this.mnuCatAddItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // panNewItem
            // 
            this.panNewItem.Controls.Add(this.txtP1Afile);
            this.panNewItem.Controls.Add(this.txtP1Index);
            this.panNewItem.Controls.Add(this.txtP1Sell);
            this.panNewItem.Controls.Add(this.lblIdx);
            this.panNewItem.Controls.Add(this.txtP1Buy);
            this.panNewItem.Controls.Add(this.btnP1Save);
            this.panNewItem.Controls.Add(this.label10);
            this.panNewItem.Controls.Add(this.label12);
            this.panNewItem.Controls.Add(this.txtP1Tid);
            this.panNewItem.Controls.Add(this.label14);
            this.panNewItem.Controls.Add(this.txtP1Order);
            this.panNewItem.Controls.Add(this.label15);
            this.panNewItem.Controls.Add(this.label16);
            this.panNewItem.Controls.Add(this.label17);
            this.panNewItem.Controls.Add(this.txtP1SellCost);
            this.panNewItem.Controls.Add(this.txtP1SellType);
            this.panNewItem.Controls.Add(this.txtP1Stock);
            this.panNewItem.Controls.Add(this.label18);
            this.panNewItem.Controls.Add(this.label19);
            this.panNewItem.Controls.Add(this.txtP1Type);
            this.panNewItem.Controls.Add(this.txtP1Item);
            this.panNewItem.Controls.Add(this.label20);
            this.panNewItem.Controls.Add(this.txtP1BuyCost);
            this.panNewItem.Controls.Add(this.txtP1BuyType);
            this.panNewItem.Controls.Add(this.panNewCat);
            this.panNewItem.Location = new System.Drawing.Point(3, 370);
            this.panNewItem.Name = "panNewItem";
            this.panNewItem.Size = new System.Drawing.Size(316, 189);
            this.panNewItem.TabIndex = 34;
            // 
            // txtP1Afile
            // 
            this.txtP1Afile.FormattingEnabled = true;
            this.txtP1Afile.Items.AddRange(new object[] {
            "trade_items",
            "trade_weapons",
            "trade_any_boat",
            "trade_backpacks",
            "trade_any_vehicle"});
            this.txtP1Afile.Location = new System.Drawing.Point(118, 140);
            this.txtP1Afile.Name = "txtP1Afile";
            this.txtP1Afile.Size = new System.Drawing.Size(151, 21);
            this.txtP1Afile.TabIndex = 38;
            // 
            // txtP1Index
            // 
            this.txtP1Index.Location = new System.Drawing.Point(8, 20);
            this.txtP1Index.Name = "txtP1Index";
            this.txtP1Index.Size = new System.Drawing.Size(32, 20);
            this.txtP1Index.TabIndex = 59;
            this.txtP1Index.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP1Sell
            // 
            this.txtP1Sell.FormattingEnabled = true;
            this.txtP1Sell.Items.AddRange(new object[] {
            "ItemTinBar",
            "ItemTinBar10oz",
            "ItemCopperBar",
            "ItemCopperBar10oz",
            "ItemSilverBar",
            "ItemSilverBar10oz",
            "ItemGoldBar",
            "ItemGoldBar10oz",
            "ItemBriefcaseEmpty",
            "ItemBriefcase10oz",
            "ItemBriefcase20oz",
            "ItemBriefcase30oz",
            "ItemBriefcase40oz",
            "ItemBriefcase50oz",
            "ItemBriefcase60oz",
            "ItemBriefcase70oz",
            "ItemBriefcase80oz",
            "ItemBriefcase90oz",
            "ItemBriefcase100oz"});
            this.txtP1Sell.Location = new System.Drawing.Point(83, 101);
            this.txtP1Sell.Name = "txtP1Sell";
            this.txtP1Sell.Size = new System.Drawing.Size(151, 21);
            this.txtP1Sell.TabIndex = 37;
            // 
            // lblIdx
            // 
            this.lblIdx.Location = new System.Drawing.Point(3, 4);
            this.lblIdx.Name = "lblIdx";
            this.lblIdx.Size = new System.Drawing.Size(45, 13);
            this.lblIdx.TabIndex = 58;
            this.lblIdx.Text = "ID";
            this.lblIdx.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtP1Buy
            // 
            this.txtP1Buy.FormattingEnabled = true;
            this.txtP1Buy.Items.AddRange(new object[] {
            "ItemTinBar",
            "ItemTinBar10oz",
            "ItemCopperBar",
            "ItemCopperBar10oz",
            "ItemSilverBar",
            "ItemSilverBar10oz",
            "ItemGoldBar",
            "ItemGoldBar10oz",
            "ItemBriefcaseEmpty",
            "ItemBriefcase10oz",
            "ItemBriefcase20oz",
            "ItemBriefcase30oz",
            "ItemBriefcase40oz",
            "ItemBriefcase50oz",
            "ItemBriefcase60oz",
            "ItemBriefcase70oz",
            "ItemBriefcase80oz",
            "ItemBriefcase90oz",
            "ItemBriefcase100oz"});
            this.txtP1Buy.Location = new System.Drawing.Point(83, 61);
            this.txtP1Buy.Name = "txtP1Buy";
            this.txtP1Buy.Size = new System.Drawing.Size(151, 21);
            this.txtP1Buy.TabIndex = 36;
            // 
            // btnP1Save
            // 
            this.btnP1Save.Location = new System.Drawing.Point(125, 164);
            this.btnP1Save.Name = "btnP1Save";
            this.btnP1Save.Size = new System.Drawing.Size(64, 20);
            this.btnP1Save.TabIndex = 57;
            this.btnP1Save.Text = "Save";
            this.btnP1Save.UseVisualStyleBackColor = true;
            this.btnP1Save.Click += new System.EventHandler(this.btnP1Save_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(29, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 13);
            this.label10.TabIndex = 56;
            this.label10.Text = "Cost";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(117, 125);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(152, 13);
            this.label12.TabIndex = 52;
            this.label12.Text = "afile";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtP1Tid
            // 
            this.txtP1Tid.Location = new System.Drawing.Point(83, 141);
            this.txtP1Tid.Name = "txtP1Tid";
            this.txtP1Tid.Size = new System.Drawing.Size(28, 20);
            this.txtP1Tid.TabIndex = 51;
            this.txtP1Tid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(83, 125);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 13);
            this.label14.TabIndex = 50;
            this.label14.Text = "tID";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtP1Order
            // 
            this.txtP1Order.Location = new System.Drawing.Point(49, 141);
            this.txtP1Order.Name = "txtP1Order";
            this.txtP1Order.Size = new System.Drawing.Size(28, 20);
            this.txtP1Order.TabIndex = 49;
            this.txtP1Order.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(23, 124);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 13);
            this.label15.TabIndex = 48;
            this.label15.Text = "Order";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(86, 85);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(148, 13);
            this.label16.TabIndex = 47;
            this.label16.Text = "Sell";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(83, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(151, 13);
            this.label17.TabIndex = 46;
            this.label17.Text = "Buy";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtP1SellCost
            // 
            this.txtP1SellCost.Location = new System.Drawing.Point(49, 101);
            this.txtP1SellCost.Name = "txtP1SellCost";
            this.txtP1SellCost.Size = new System.Drawing.Size(28, 20);
            this.txtP1SellCost.TabIndex = 45;
            this.txtP1SellCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP1SellType
            // 
            this.txtP1SellType.Location = new System.Drawing.Point(240, 101);
            this.txtP1SellType.Name = "txtP1SellType";
            this.txtP1SellType.Size = new System.Drawing.Size(29, 20);
            this.txtP1SellType.TabIndex = 44;
            this.txtP1SellType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP1Stock
            // 
            this.txtP1Stock.Location = new System.Drawing.Point(49, 20);
            this.txtP1Stock.Name = "txtP1Stock";
            this.txtP1Stock.Size = new System.Drawing.Size(28, 20);
            this.txtP1Stock.TabIndex = 42;
            this.txtP1Stock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(29, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 13);
            this.label18.TabIndex = 41;
            this.label18.Text = "Stock";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(237, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 40;
            this.label19.Text = "Type";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtP1Type
            // 
            this.txtP1Type.Location = new System.Drawing.Point(240, 20);
            this.txtP1Type.Name = "txtP1Type";
            this.txtP1Type.Size = new System.Drawing.Size(29, 20);
            this.txtP1Type.TabIndex = 39;
            this.txtP1Type.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP1Item
            // 
            this.txtP1Item.Location = new System.Drawing.Point(83, 20);
            this.txtP1Item.Name = "txtP1Item";
            this.txtP1Item.Size = new System.Drawing.Size(151, 20);
            this.txtP1Item.TabIndex = 38;
            this.txtP1Item.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(83, 5);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(151, 13);
            this.label20.TabIndex = 37;
            this.label20.Text = "Item";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtP1BuyCost
            // 
            this.txtP1BuyCost.Location = new System.Drawing.Point(49, 59);
            this.txtP1BuyCost.Name = "txtP1BuyCost";
            this.txtP1BuyCost.Size = new System.Drawing.Size(28, 20);
            this.txtP1BuyCost.TabIndex = 36;
            this.txtP1BuyCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP1BuyType
            // 
            this.txtP1BuyType.Location = new System.Drawing.Point(240, 59);
            this.txtP1BuyType.Name = "txtP1BuyType";
            this.txtP1BuyType.Size = new System.Drawing.Size(29, 20);
            this.txtP1BuyType.TabIndex = 35;
            this.txtP1BuyType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panNewCat
            // 
            this.panNewCat.Controls.Add(this.btnCatSave);
            this.panNewCat.Controls.Add(this.txtCat);
            this.panNewCat.Location = new System.Drawing.Point(0, 0);
            this.panNewCat.Name = "panNewCat";
            this.panNewCat.Size = new System.Drawing.Size(316, 46);
            this.panNewCat.TabIndex = 35;
            // 
            // btnCatSave
            // 
            this.btnCatSave.Location = new System.Drawing.Point(239, 14);
            this.btnCatSave.Name = "btnCatSave";
            this.btnCatSave.Size = new System.Drawing.Size(64, 20);
            this.btnCatSave.TabIndex = 57;
            this.btnCatSave.Text = "Save";
            this.btnCatSave.UseVisualStyleBackColor = true;
            // 
            // txtCat
            // 
            this.txtCat.Location = new System.Drawing.Point(21, 14);
            this.txtCat.Name = "txtCat";
            this.txtCat.Size = new System.Drawing.Size(212, 20);
            this.txtCat.TabIndex = 38;
            this.txtCat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mnuTrader
            // 
            this.mnuTrader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTraderNew});
            this.mnuTrader.Name = "mnuTrader";
            this.mnuTrader.Size = new System.Drawing.Size(136, 26);
            // 
            // mnuTraderNew
            // 
            this.mnuTraderNew.Name = "mnuTraderNew";
            this.mnuTraderNew.Size = new System.Drawing.Size(135, 22);
            this.mnuTraderNew.Text = "New Trader";
            // 
            // txtMas
            // 
            this.txtMas.Location = new System.Drawing.Point(326, 3);
            this.txtMas.Multiline = true;
            this.txtMas.Name = "txtMas";
            this.txtMas.Size = new System.Drawing.Size(174, 509);
            this.txtMas.TabIndex = 36;
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.traderToolStripMenuItem});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(323, 24);
            this.mnuMain.TabIndex = 37;
            this.mnuMain.Text = "menuStrip1";
            // 
            // traderToolStripMenuItem
            // 
            this.traderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem});
            this.traderToolStripMenuItem.Name = "traderToolStripMenuItem";
            this.traderToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.traderToolStripMenuItem.Text = "Trader";
            this.traderToolStripMenuItem.Visible = false;
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // frmTrader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 583);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.txtMas);
            this.Controls.Add(this.panNewItem);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtIndex);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtAfile);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSellqty);
            this.Controls.Add(this.txtSellType);
            this.Controls.Add(this.txtSell);
            this.Controls.Add(this.txtItemQty);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtItemType);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBuyqty);
            this.Controls.Add(this.txtBuyType);
            this.Controls.Add(this.txtBuy);
            this.Controls.Add(this.tvTrader);
            this.Controls.Add(this.lbItems);
            this.Controls.Add(this.lbCat);
            this.Controls.Add(this.lbTraders);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrader";
            this.Text = "Traders";
            this.Load += new System.EventHandler(this.frmTrader_Load);
            this.mnuItem.ResumeLayout(false);
            this.mnuCat.ResumeLayout(false);
            this.panNewItem.ResumeLayout(false);
            this.panNewItem.PerformLayout();
            this.panNewCat.ResumeLayout(false);
            this.panNewCat.PerformLayout();
            this.mnuTrader.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// One parsed menu block: its name, its category entries, the split trader strings and the
        /// raw moral line.
        /// </summary>
        private class TraderSQF
        {
            public String Name { get; set; }
            public List<CatagoryEntry> Catagory { get; set; }
            public String[] Trader { get; set; }
            public String Moral { get; set; }

            public TraderSQF(String Name, String[] Catagory, String[] Trader, String Moral)
            {
                this.Catagory = new List<CatagoryEntry>();
                this.Name = Name;

                foreach (String c in Catagory)
                {
                    // Each string is "name,number"; Example: "Food,601" gives Catagory Food and
                    // Refrance 601. A name containing a comma shifts the split, and a non-numeric
                    // number makes Convert.ToInt32 throw FormatException.
                    this.Catagory.Add(new CatagoryEntry(c.Split(',')[0], Convert.ToInt32(c.Split(',')[1])));
                }

                this.Trader = Trader;
                this.Moral = Moral;
            }

            /// <summary>
            /// Refrance is compared with Trader_Data.TID to decide which rows belong under this
            /// category in the tree and lists.
            /// </summary>
            public class CatagoryEntry
            {
                public String Catagory { get; set; }
                public Int32 Refrance { get; set; }

                public CatagoryEntry(String Catagory, Int32 Refrance)
                {
                    this.Catagory = Catagory;
                    this.Refrance = Refrance;
                }
            }
        }
    }// END OF CLASS

} // END OF NAMESPACE
