/*
 * Keeps a list view of file and folder paths, one row each with name, extension and directory
 * columns. Paths come in through AddFiles, called by its owner or by a drop of files onto the
 * control. AddFiles skips paths already listed and keeps the full path in each row's Tag. While
 * the list is empty, DrawDropHint paints a centred grey hint straight onto the control. Each
 * header click sorts by that column's text, switching between the two comparer classes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace Jalberia.Softwares.GoodName.UI.Controls
{
	/// <summary>
	/// FileListView
	/// </summary>
	public class FileListView : ListView
	{
		protected const string dropHint = "ここにドロップしてファイルやフォルダを追加できます";

		protected ColumnHeader fileNameHeader;
		protected ColumnHeader extensionHeader;
		protected ColumnHeader directoryHeader;

		/// <summary>
		/// The order the next header click will use. It flips on every click, whatever the column,
		/// so the first click always sorts ascending.
		/// </summary>
		private SortOrder sorting = SortOrder.Ascending;

		public FileListView()
		{
			this.AllowDrop = true;
			InitializeHeaders();
		}

		/// <summary>
		/// ヘッダカラム初期化
		/// </summary>
		private void InitializeHeaders()
		{
			fileNameHeader = new ColumnHeader();
			extensionHeader = new ColumnHeader();
			directoryHeader = new ColumnHeader();			

			Columns.AddRange( new ColumnHeader[]{ 
													fileNameHeader, 
													extensionHeader, 
													directoryHeader } );

			fileNameHeader.Text = "ファイル名";
			fileNameHeader.Width = 150;
			
			extensionHeader.Text = "拡張子";
			extensionHeader.Width = 56;
			
			directoryHeader.Text = "ディレクトリ";
			directoryHeader.Width = 250;
		}

		/// <summary>
		/// 複数ファイルを配列でAdd
		/// </summary>
		/// <param name="files"></param>
		public void AddFiles( String[] files )
		{
			BeginUpdate();

			// 同じアイテムが無いかチェック
			foreach( String file in files )
			{
				bool isExists = false;
				foreach( ListViewItem item in this.Items )
				{
					// Tag holds the full path as it was given, and the match is exact string
					// equality, so a path that differs only in letter case is added again.
					if( item.Tag.Equals( file ) )
					{
						isExists = true;
						break;
					}
				}

				if( isExists == false )
				{
					string name, extension, directoryName;
					// For C:\docs\a.txt this yields name "a", extension ".txt" and, once the
					// backslash is added below, directory C:\docs\ — the three pieces
					// MainForm.GetFiles joins back in that order.
					name = Path.GetFileNameWithoutExtension( file );
					extension = Path.GetExtension( file );
					// A drive root has no directory name, so the root itself stands in for it.
					directoryName = Path.GetDirectoryName( file ) ?? file;
					if( directoryName.EndsWith( @"\" ) == false )
					{
						directoryName = directoryName + @"\";
					}
					
					ListViewItem item = new ListViewItem( name );
					// A set Directory bit picks image 0 and anything else picks image 1 from the
					// small image list the owner assigns.
					FileAttributes attribute = File.GetAttributes( file );
					if( (attribute & FileAttributes.Directory) != 0 )
					{
						item.ImageIndex = 0;
					}
					else
					{
						item.ImageIndex = 1;
					}
					item.Tag = file;
					item.SubItems.Add( extension );
					item.SubItems.Add( directoryName );
					this.Items.Add( item );
				}
			}
			
			this.EndUpdate();
		}

		/// <summary>
		/// ドロップヒント
		/// </summary>
		public void DrawDropHint()
		{
			// ファイルが無い
			if( this.Items.Count != 0 )
			{
				return;
			}

			// Refresh completes the normal paint first, so the hint drawn next is not painted over
			// at once. The drawing is not kept, though, and must be redone after later repaints.
			this.Refresh();

			Graphics g = this.CreateGraphics();
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			Font font = new Font( this.Font.Name, 16 );
			SizeF stringsize = g.MeasureString( dropHint, font );
			// Centres the text: in a control 456 pixels wide, a string 300 pixels wide starts at x
			// = 78.
			float x = ( this.Width - stringsize.Width ) / 2.0F;
			float y = ( this.Height - stringsize.Height ) / 2.0F;

			// 表示
			g.Clear( System.Drawing.SystemColors.Window );
			Brush brush = new SolidBrush( System.Drawing.Color.LightGray );
			g.DrawString( dropHint, font, brush, x, y );
			brush.Dispose();
			font.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// ドラッグとドロップ
		/// </summary>
		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter (e);

			if( e.Data.GetDataPresent( DataFormats.FileDrop ) )
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			
			e.Effect = DragDropEffects.None;
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop (e);

			// ドロップされたファイルのパス	
			string [] files = (string[])e.Data.GetData( DataFormats.FileDrop );
			// The drop hands over the full paths of the dropped files and folders, and AddFiles
			// filters out duplicates.
			this.AddFiles( files );
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);

			// Setting the last column's width to -2 below makes it fill the rest of the control's
			// width, which only matters in Details view.
			View view = this.View;
			int colmncount = this.Columns.Count;
			
			// 詳細表示以外は何もしない
			if( view != View.Details )
			{
				return;
			}

			// ヘッダがない
			if( colmncount == 0 )
			{
				return;
			}
			
			// ヘッダを目いっぱい使う
			Columns[ colmncount - 1 ].Width = -2;		
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			if( sorting == SortOrder.Ascending )
			{
				ListViewItemSorter = new listViewItemAscendingComparer( e.Column );
				sorting = SortOrder.Descending;
			}
			else
			{
				ListViewItemSorter = new listViewItemDescendingComparer( e.Column );
				sorting = SortOrder.Ascending;
			}
			Sort();
		}
	}



	/// <summary>
	/// Descending Sorting
	/// </summary>
	public class listViewItemDescendingComparer : IComparer
	{
		private int colmn;

		public listViewItemDescendingComparer( int colmn )
		{
			this.colmn = colmn;
		}

		#region IComparer メンバ
		public int Compare(object x, object y)
		{
			// Swapping x and y reverses the ascending comparer's order.
			return string.Compare( 
				((ListViewItem)y).SubItems[colmn].Text,
				((ListViewItem)x).SubItems[colmn].Text );
		}
		#endregion		
	}

	/// <summary>
	/// Ascending Sorting
	/// </summary>
	public class listViewItemAscendingComparer : IComparer
	{
		private int colmn;

		public listViewItemAscendingComparer( int colmn )
		{
			this.colmn = colmn;
		}

		#region IComparer メンバ
		public int Compare(object x, object y)
		{
			// Compares the chosen sub-item's text by the current culture, so numbers sort as text:
			// "10" comes before "9".
			return string.Compare( 
				((ListViewItem)x).SubItems[colmn].Text,
				((ListViewItem)y).SubItems[colmn].Text );
		}
		#endregion		
	}
}
