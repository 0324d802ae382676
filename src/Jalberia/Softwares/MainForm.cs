/*
 * Main window of the renaming program: a toolbar and menus above a FileListView docked to fill the
 * rest of the form. Files arrive through the open-file dialog or by dropping them onto the list.
 * Each toolbar button and its matching menu entry call the same private helper to add, remove or
 * reorder rows, or to open the insert and replace wizards. The drop hint is redrawn on Paint, on
 * Activated and after list changes, because the list view draws it outside its own painting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Jalberia.Softwares.GoodName.UI.Forms;

namespace Jalberia.Softwares
{
	/// <summary>
	/// MainForm
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListForListView;
		private Jalberia.Softwares.GoodName.UI.Controls.FileListView fileListView;
		private System.Windows.Forms.ToolBar mainToolBar;
		private System.Windows.Forms.ImageList imageListForToolBar;
		private System.Windows.Forms.ToolBarButton fileAddToolButton;
		private System.Windows.Forms.ToolBarButton fileRemoveToolButton;
		private System.Windows.Forms.ToolBarButton itemUpToolButton;
		private System.Windows.Forms.ToolBarButton itemDownToolButton;
		private System.Windows.Forms.ToolBarButton mainToolBarSeparator1;
		private System.Windows.Forms.OpenFileDialog fileSelectDialog;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem endMenuButton;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem fileAddMenuButton;
		private System.Windows.Forms.MenuItem fileRemoveMenuButton;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem versionMenuButton;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem itemUpMenuButton;
		private System.Windows.Forms.MenuItem itemDownButton;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem addStringMenuButton;
		private System.Windows.Forms.MenuItem replaceStringMenuButton;
		private System.Windows.Forms.ToolBarButton mainToolBarSeparator2;
		private System.Windows.Forms.ToolBarButton addStringToolButton;
		private System.Windows.Forms.ToolBarButton replaceStringToolButton;

		public MainForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.imageListForListView = new System.Windows.Forms.ImageList(this.components);
			this.mainToolBar = new System.Windows.Forms.ToolBar();
			this.fileAddToolButton = new System.Windows.Forms.ToolBarButton();
			this.fileRemoveToolButton = new System.Windows.Forms.ToolBarButton();
			this.mainToolBarSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.itemUpToolButton = new System.Windows.Forms.ToolBarButton();
			this.itemDownToolButton = new System.Windows.Forms.ToolBarButton();
			this.mainToolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.addStringToolButton = new System.Windows.Forms.ToolBarButton();
			this.replaceStringToolButton = new System.Windows.Forms.ToolBarButton();
			this.imageListForToolBar = new System.Windows.Forms.ImageList(this.components);
			this.fileListView = new Jalberia.Softwares.GoodName.UI.Controls.FileListView();
			this.fileSelectDialog = new System.Windows.Forms.OpenFileDialog();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.endMenuButton = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.fileAddMenuButton = new System.Windows.Forms.MenuItem();
			this.fileRemoveMenuButton = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.itemUpMenuButton = new System.Windows.Forms.MenuItem();
			this.itemDownButton = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.addStringMenuButton = new System.Windows.Forms.MenuItem();
			this.replaceStringMenuButton = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.versionMenuButton = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// imageListForListView
			// 
			this.imageListForListView.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListForListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForListView.ImageStream")));
			this.imageListForListView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mainToolBar
			// 
			this.mainToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.mainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.fileAddToolButton,
																						   this.fileRemoveToolButton,
																						   this.mainToolBarSeparator1,
																						   this.itemUpToolButton,
																						   this.itemDownToolButton,
																						   this.mainToolBarSeparator2,
																						   this.addStringToolButton,
																						   this.replaceStringToolButton});
			this.mainToolBar.ButtonSize = new System.Drawing.Size(59, 30);
			this.mainToolBar.DropDownArrows = true;
			this.mainToolBar.ImageList = this.imageListForToolBar;
			this.mainToolBar.Location = new System.Drawing.Point(0, 0);
			this.mainToolBar.Name = "mainToolBar";
			this.mainToolBar.ShowToolTips = true;
			this.mainToolBar.Size = new System.Drawing.Size(456, 49);
			this.mainToolBar.TabIndex = 2;
			this.mainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mainToolBar_ButtonClick);
			// 
			// fileAddToolButton
			// 
			this.fileAddToolButton.ImageIndex = 0;
			this.fileAddToolButton.Text = "追加";
			this.fileAddToolButton.ToolTipText = "リストにファイルを追加します";
			// 
			// fileRemoveToolButton
			// 
			this.fileRemoveToolButton.ImageIndex = 1;
			this.fileRemoveToolButton.Text = "削除";
			this.fileRemoveToolButton.ToolTipText = "選択されている項目をリストから削除します";
			// 
			// mainToolBarSeparator1
			// 
			this.mainToolBarSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// itemUpToolButton
			// 
			this.itemUpToolButton.ImageIndex = 2;
			this.itemUpToolButton.Text = "上へ";
			this.itemUpToolButton.ToolTipText = "選択されている項目を上へ移動します";
			// 
			// itemDownToolButton
			// 
			this.itemDownToolButton.ImageIndex = 3;
			this.itemDownToolButton.Text = "下へ";
			this.itemDownToolButton.ToolTipText = "選択されている項目を下へ移動します";
			// 
			// mainToolBarSeparator2
			// 
			this.mainToolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// addStringToolButton
			// 
			this.addStringToolButton.ImageIndex = 4;
			this.addStringToolButton.Text = "挿入";
			this.addStringToolButton.ToolTipText = "ファイル名に文字列を挿入します";
			// 
			// replaceStringToolButton
			// 
			this.replaceStringToolButton.ImageIndex = 5;
			this.replaceStringToolButton.Text = "置換";
			this.replaceStringToolButton.ToolTipText = "ファイル名中の文字列を置換します";
			// 
			// imageListForToolBar
			// 
			this.imageListForToolBar.ImageSize = new System.Drawing.Size(24, 24);
			this.imageListForToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForToolBar.ImageStream")));
			this.imageListForToolBar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// fileListView
			// 
			this.fileListView.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.fileListView.AllowDrop = true;
			this.fileListView.AutoArrange = false;
			this.fileListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileListView.FullRowSelect = true;
			this.fileListView.HideSelection = false;
			this.fileListView.Location = new System.Drawing.Point(0, 49);
			this.fileListView.Name = "fileListView";
			this.fileListView.Size = new System.Drawing.Size(456, 276);
			this.fileListView.SmallImageList = this.imageListForListView;
			this.fileListView.TabIndex = 3;
			this.fileListView.View = System.Windows.Forms.View.Details;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem1,
																					 this.menuItem3,
																					 this.menuItem2,
																					 this.helpMenuItem});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.endMenuButton});
			this.menuItem1.Text = "ファイル(&F)";
			// 
			// endMenuButton
			// 
			this.endMenuButton.Index = 0;
			this.endMenuButton.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.endMenuButton.Text = "終了(&X)";
			this.endMenuButton.Click += new System.EventHandler(this.endMenuButton_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.fileAddMenuButton,
																					  this.fileRemoveMenuButton,
																					  this.menuItem8,
																					  this.itemUpMenuButton,
																					  this.itemDownButton});
			this.menuItem3.Text = "リスト(&L)";
			// 
			// fileAddMenuButton
			// 
			this.fileAddMenuButton.Index = 0;
			this.fileAddMenuButton.Shortcut = System.Windows.Forms.Shortcut.Ins;
			this.fileAddMenuButton.Text = "追加(&A)...";
			this.fileAddMenuButton.Click += new System.EventHandler(this.fileAddMenuButton_Click);
			// 
			// fileRemoveMenuButton
			// 
			this.fileRemoveMenuButton.Index = 1;
			this.fileRemoveMenuButton.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.fileRemoveMenuButton.Text = "削除(&R)";
			this.fileRemoveMenuButton.Click += new System.EventHandler(this.fileRemoveMenuButton_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 2;
			this.menuItem8.Text = "-";
			// 
			// itemUpMenuButton
			// 
			this.itemUpMenuButton.Index = 3;
			this.itemUpMenuButton.Text = "上へ(&U)";
			this.itemUpMenuButton.Click += new System.EventHandler(this.itemUpMenuButton_Click);
			// 
			// itemDownButton
			// 
			this.itemDownButton.Index = 4;
			this.itemDownButton.Text = "下へ(&D)";
			this.itemDownButton.Click += new System.EventHandler(this.itemDownButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.addStringMenuButton,
																					  this.replaceStringMenuButton});
			this.menuItem2.Text = "リネーム(&R)";
			// 
			// addStringMenuButton
			// 
			this.addStringMenuButton.Index = 0;
			this.addStringMenuButton.Text = "文字列の挿入(&A)...";
			this.addStringMenuButton.Click += new System.EventHandler(this.addStringMenuButton_Click);
			// 
			// replaceStringMenuButton
			// 
			this.replaceStringMenuButton.Index = 1;
			this.replaceStringMenuButton.Text = "文字列の置換(&R)...";
			this.replaceStringMenuButton.Click += new System.EventHandler(this.replaceStringMenuButton_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.Index = 3;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.versionMenuButton});
			this.helpMenuItem.Text = "ヘルプ(&H)";
			// 
			// versionMenuButton
			// 
			this.versionMenuButton.Index = 0;
			this.versionMenuButton.Text = "バージョン情報(&V)...";
			this.versionMenuButton.Click += new System.EventHandler(this.versionMenuButton_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(456, 325);
			this.Controls.Add(this.fileListView);
			this.Controls.Add(this.mainToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "ぐっ☆ねぃむ";
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// エントリ ポイント
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until the main form closes. STAThread is needed for drag and
			// drop and for the common dialogs.
			Application.Run(new MainForm());
		}

		/// <summary>
		///ファイルリストを取得
		/// </summary>
		public string[] GetFiles()
		{
			// ファイルパス格納用
			string[] files = new String[fileListView.Items.Count];
			int counter = 0;
			string fullpath;

			// ファイルパス生成
			foreach( ListViewItem item in fileListView.Items )
			{
				// The columns hold the directory with its trailing backslash, the bare name and
				// the extension with its dot, so C:\docs\ + a + .txt gives back C:\docs\a.txt. The
				// path kept in Tag is not read here.
				fullpath = item.SubItems[2].Text + item.Text + item.SubItems[1].Text;
				files[counter++] = fullpath;
			}

			return files;
		}

        /// <summary>
		/// ダイアログでアイテムを加える
		/// </summary>
		private void addItemByDialog()
		{
			// With DereferenceLinks off, choosing a shortcut returns the shortcut file itself
			// rather than its target. RestoreDirectory puts the current directory back once the
			// dialog closes.
			fileSelectDialog.DereferenceLinks = false;
			fileSelectDialog.Multiselect = true;
			fileSelectDialog.RestoreDirectory = true;
			fileSelectDialog.Title = "ファイルの選択（複数選択可）";
			fileSelectDialog.Filter = "全てのファイル(*.*)|*.*";
			
			DialogResult res = fileSelectDialog.ShowDialog( this );
			
			// Only Cancel counts as no choice. FileNames then lists every chosen file, and
			// AddFiles drops those already in the list.
			if( res == DialogResult.Cancel )
			{
				return;
			}

            fileListView.AddFiles( fileSelectDialog.FileNames );
		}

		/// <summary>
		/// 選択されているアイテムを取り除く
		/// </summary>
		private void removeSelectedItem()
		{
			fileListView.BeginUpdate();

			// Removing from the end backward keeps the lower indexes of SelectedItems valid while
			// entries leave the collection.
			for( int i=fileListView.SelectedItems.Count-1; i>=0; --i )
			{
				fileListView.SelectedItems[i].Remove();
			}

			fileListView.EndUpdate();

			// スクロールバーを解除→再設定（表示バグ対策）
			fileListView.Scrollable = false;
			fileListView.Scrollable = true;

			//　ヒントの再描画（表示バグ対策）
			this.Refresh();
			// The list may now be empty, and this puts the hint back.
			fileListView.DrawDropHint();
		}

		/// <summary>
		/// 選択されているアイテムを上へ移動
		/// </summary>
		private void moveSelectedItemToUp()
		{
			fileListView.BeginUpdate();
			
			// Going top-down lets each item check whether the one above it is still selected. The
			// item is taken out and put back in one place higher, and then reselected.
			for( int i=0; i<fileListView.SelectedItems.Count; ++i )
			{
				// The item itself is moved, not a copy: under Mono a copy is selected too, and its
				// columns still belong to the original, so they show empty.
				ListViewItem item = fileListView.SelectedItems[i];
				int new_index = item.Index - 1;

				// Example: in A,B,C with A and B selected, A is clamped to 0. B's target, 0, holds
				// the selected A, so B goes back to 1 and the pair keeps its order.
				if( new_index < 0 )
				{
					new_index = 0;
				}
				else if( fileListView.Items[new_index].Selected )
				{
					new_index++;
				}

				// Taking the item out leaves the rows above it in place, so new_index still holds.
				item.Remove();
				fileListView.Items.Insert( new_index, item );
				item.Selected = true;
			}

			fileListView.EndUpdate();
		}

		/// <summary>
		/// 選択されているアイテムを下へ移動
		/// </summary>
		private void moveSelectedItemToDown()
		{
			fileListView.BeginUpdate();
			
			// Going bottom-up mirrors the upward move, so each item sees whether the row below it
			// is still selected.
			for( int i=fileListView.SelectedItems.Count-1 ; i>=0 ; --i )
			{
				ListViewItem item = fileListView.SelectedItems[i];
				int new_index = item.Index + 1;
				
				// Example: in A,B,C with B and C selected, C is clamped to 2. B's target, 2, holds
				// the selected C, so B stays at 1 and stays above C.
				if( new_index >= fileListView.Items.Count )
				{
					new_index = fileListView.Items.Count - 1;
				}
				else if( fileListView.Items[new_index].Selected )
				{
					new_index--;
				}

				// After the removal the list is one row shorter, so inserting at the old index
				// plus one lands the item exactly one row lower: moving A in A,B,C gives B,A,C.
				item.Remove();
				fileListView.Items.Insert( new_index, item );
				item.Selected = true;
			}

			fileListView.EndUpdate();
		}

		/// <summary>
		/// 文字列挿入ウィザード
		/// </summary>
		private void startAddStringWizard()
		{
			AddStringWizard addStringWizard = new AddStringWizard();
			// The result is read before Dispose, so the wizard is released before the list is
			// touched.
			DialogResult result = addStringWizard.ShowDialog( this );
			addStringWizard.Dispose();

			// Any result other than Cancel empties the list and shows the hint, so the next job
			// starts from an empty list.
			if( result != DialogResult.Cancel )
			{
				fileListView.Items.Clear();
				fileListView.DrawDropHint();
			}
		}

		/// <summary>
		/// 文字列置換ウィザード
		/// </summary>
		private void startReplaceStringWizard()
		{
			ReplaceStringWizard replaceStringWizard = new ReplaceStringWizard();
			DialogResult result = replaceStringWizard.ShowDialog( this );
			replaceStringWizard.Dispose();

			if( result != DialogResult.Cancel )
			{
				fileListView.Items.Clear();
				fileListView.DrawDropHint();
			}
		}

		/// <summary>
		/// mainToolBar ボタン動作
		/// </summary>
		private void mainToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// ファイル追加
			if( e.Button.Equals( fileAddToolButton ) )
			{
				// Buttons are told apart by reference. Separators, and any button not matched
				// below, fall through and do nothing.
				addItemByDialog();
				return;
			}

			// ファイル削除
			if( e.Button.Equals( fileRemoveToolButton ) )
			{
				removeSelectedItem();
				return;
			}

			// 上へ
			if( e.Button.Equals( itemUpToolButton ) )
			{
				moveSelectedItemToUp();
				return;
			}

			// 下へ
			if( e.Button.Equals( itemDownToolButton ) )
			{
				moveSelectedItemToDown();
				return;
			}

			// 文字列挿入
			if( e.Button.Equals( addStringToolButton ) )
			{
				startAddStringWizard();
				return;
			}

			// 文字列置換
			if( e.Button.Equals( replaceStringToolButton ) )
			{
				startReplaceStringWizard();
				return;
			}
		}

		/// <summary>
		/// endMenuButton ボタン動作
		/// </summary>
		private void endMenuButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// fileAddMenuButton ボタン動作
		/// </summary>
		private void fileAddMenuButton_Click(object sender, System.EventArgs e)
		{
			addItemByDialog();
		}

		/// <summary>
		/// fileRemoveMenuButton ボタン動作
		/// </summary>
		private void fileRemoveMenuButton_Click(object sender, System.EventArgs e)
		{
			removeSelectedItem();
		}

		/// <summary>
		/// itemUpMenuButton ボタン動作
		/// </summary>
		private void itemUpMenuButton_Click(object sender, System.EventArgs e)
		{
			moveSelectedItemToUp();
		}

		/// <summary>
		/// itemDownButton ボタン動作
		/// </summary>
		private void itemDownButton_Click(object sender, System.EventArgs e)
		{
			moveSelectedItemToDown();
		}

		/// <summary>
		/// versionMenuButton ボタン動作
		/// </summary>
		private void versionMenuButton_Click(object sender, System.EventArgs e)
		{
			VersionForm form = new VersionForm();
			form.ShowDialog( this );
			form.Dispose();
		}

		/// <summary>
		/// addStringMenuButton ボタン動作
		/// </summary>
		private void addStringMenuButton_Click(object sender, System.EventArgs e)
		{
			startAddStringWizard();
		}

		/// <summary>
		/// replaceStringMenuButton ボタン動作
		/// </summary>
		private void replaceStringMenuButton_Click(object sender, System.EventArgs e)
		{
			startReplaceStringWizard();
		}

		/// <summary>
		/// MainForm 再描画時
		/// </summary>
		private void MainForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The hint is drawn onto the list view's surface outside its paint cycle, so each
			// repaint of the form must draw it again.
			fileListView.DrawDropHint();
		}

		/// <summary>
		/// MainForm アクティベート時
		/// </summary>
		private void MainForm_Activated(object sender, System.EventArgs e)
		{
			// Redrawing on activation brings the hint back when the window regains focus.
			fileListView.DrawDropHint();
		}
	}
}
