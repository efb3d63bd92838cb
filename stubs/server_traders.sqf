// Stand-in for the game server's trader menu file: each menu_<classname> lists its categories as
// ["Name",tid], then its trader line and its moral line, in the layout frmTrader.readTraderSQF reads.
menu_Trader_Weapons = [
	[["Rifles",11],["Pistols",12]],
	[["Trader_Weapons","Weapons trader"]],
	"neutral"
];
menu_Trader_Supplies = [
	[["Medical",21]],
	[["Trader_Supplies","Supplies trader"]],
	"friendly"
];
