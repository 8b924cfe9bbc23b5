/*
 * Handles clicks on the side menu. While the channel is not ready, a leaf item with an index below
 * 141 only shows a warning. Otherwise the page index chooses between a test run, the settings, a
 * debug toggle, a page reload, or a cache clear followed by navigating to the address it returns.
 */
using Sunny.UI;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmTokopediaCom : FrmWithCallBack
	{
		private async void Aside_MenuItemClick(TreeNode node, NavMenuItem item, int pageIndex)
		{
			// Indices 141 and above stay usable before the channel is ready, and so do items that
			// have child nodes.
			if (!this.IsTokopediaComReady && pageIndex < 141 && node.Nodes.Count == 0)
			{
				this.ShowWarningDialog(this.ToolCode + global::Module1.SERT("⤊⥄⥅⥞⤊⥘⥏⥋⥎⥓⤄⤊⥺⥆⥏⥋⥙⥏⤊⥞⥘⥓⤊⥋⥍⥋⥃⥄⤊⥋⥌⥞⥏⥘⤊", 1841178922) + this.ToolCode + "てへするめへをにはめはめてひをへつかめきほつはぬきねきけつぬつはうぬへほMMME", false);
				return;
			}
			switch (pageIndex)
			{
				case 121:
					this.Test(global::Module1.SERT("\u001C*!+o\u001B*7;", 118489167));
					break;
				case 141:
					this.OpenSetting();
					break;
				case 142:
					this.IsDebug = !this.IsDebug;
					// The node tip is set while debug is on and cleared when it is off, so it
					// always matches IsDebug.
					this.Aside.SetNodeTipsText(node, this.IsDebug ? global::Module1.SERT("屈", 1806392424) : "");
					break;
				case 143:
					await this.ReloadPage();
					break;
				case 144:
					bool confirmed = this.ShowAskDialog("優圩略之σ圩劣略うはにひきうやはわねうはをうはわたむにやはたぬわぬわつわかにふぬふうにやほかくたぬわぬわつわかにふぬふうにやほわうぬはぬのはぬにねねまにはぬわねぬねまかぬねにはぬわやにはにほねへぬわほほぬわてぬにわをほいんわついのうのうはにはにはをうはににはることをるところでをるをこるこをこでとるこことれへふへろほよたかたかへほれんわう優圩劣略わうはにむにやはたうはにかほわはわやわほわやわよわやはかはやく", "這コ裸ツノ表焦点外ーねをえれこるをほはねきへてねへてぬわかぬるをぬえをねるのるねるにるほるねるわへぬきはねのへねろはねきけをぬををぬやをねれねねつきほてるめへほぬへねへてぬわかた優圩劣略わうはにうはくはのにはほはうはめぬきなせはか", UIStyle.Orange, false);
					if (confirmed)
					{
						string url = await WebView2Helper.ClearCache(this.Browser.WebView);
						// An empty or null address means no success tip and no navigation.
						if (!string.IsNullOrEmpty(url))
						{
							UIMessageTip.ShowOk(Sunny.UI.BaseConfig<CT>.Current.Successfully, -1, null, null, false);
							await this.Browser.NavigateToAsync(url);
						}
					}
					break;
			}
		}
	}
}
