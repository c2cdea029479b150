using System;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DALDATIX.Core.PrintEngine {
	/// <summary>
	/// This class handles printing complex documents
	/// by providing a standard way to check for sections
	/// that should never flow across pages, and deal
	/// with them in a standard compliant manner.
	/// </summary>
	public class PrintEngine {
		/// <summary>
		/// PrintWidth contains the width
		/// of a printed page in Wpf units.
		/// </summary>
		public const double PrintWidth = 793.59874015748;
		/// <summary>
		/// PrintHeight contains the height
		/// of a printed page in Wpf units.
		/// </summary>
		public const double PrintHeight = 1122.39874015748;

		/// <summary>
		/// Walks the visual tree and yields elements of type T. A ContentControl is replaced by its
		/// content when that content is a DependencyObject, so content is reached through it.
		/// </summary>
		private static IEnumerable<T> Descendants<T>(DependencyObject depObj, int maxDepth = int.MaxValue) where T : DependencyObject {
			if (depObj is ContentControl) {
				ContentControl depControl = (ContentControl)depObj;
				if (depControl.Content is DependencyObject)
					depObj = depControl.Content as DependencyObject;
			}

			if (depObj != null) {
				for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++) {
					DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
					if (child != null && child is T) {
						yield return (T)child;
					}
					if (child is ContentControl) {
						ContentControl childDepObj = (ContentControl)child;
						if (childDepObj.Content is DependencyObject)
							child = (DependencyObject)childDepObj.Content;
					}
					// At maxDepth 1 only direct children are returned.
					if (maxDepth <= 1)
						continue;
					foreach (T childOfChild in Descendants<T>(child, maxDepth - 1))
						yield return childOfChild;
				}
			}
		}

		/// <summary>
		/// Whether the given row have a grid that it can't be split.
		/// If yes then the whole row must be given as one unit to
		/// be printed.
		/// </summary>
		private static bool ContainsChildGrid(Grid g, int i) {
			foreach (UIElement e in g.Children)
				if (Grid.GetRow(e) == i && Descendants<Grid>(e).Any())
					return true;
			return false;
		}
		private class RowDefinitionO {
			public RowDefinition row;
			public double offset;
		}
		private static List<double> ArrangeGridRows(
			// The graphical presentation of the content to be printed
			FrameworkElement toPrint,
			// The width of a paper
			double pageWidth, double pageHeight, Thickness pageMargin) {
			// Virtually "print" the presentational element,
			// This will basically measure it and arrange it.
			DependencyObject sContent = toPrint is Grid ? toPrint : VisualTreeHelper.GetChild(toPrint, 0);
			// Only a grid, or an element whose first visual child is a grid, can be split into
			// rows. Otherwise null means nothing is printed.
			if (!(sContent is Grid)) return null;
			toPrint.InvalidateMeasure();
			// Width is fixed to the content width and height is unbounded, so the desired height
			// is the full length of the laid-out content.
			toPrint.Measure(new Size(pageWidth, Double.PositiveInfinity));
			var size = toPrint.DesiredSize;
			size.Width = pageWidth;
			toPrint.Arrange(new Rect(new Point(0, 0), size));

			Grid content = (Grid)sContent;

			List<Grid> grids = Descendants<Grid>(content).Concat(new[] { content }).ToList();

			// Positions are taken in layout units relative to the element being printed, so each
			// grid's offset is relative to the top of the element being printed.
			double rootGridOffset = toPrint.TranslatePoint(new Point(), toPrint).Y;


			List<RowDefinitionO> rows = new List<RowDefinitionO>();
			foreach (Grid g in grids) {
				double t = g.TranslatePoint(new Point(), toPrint).Y - rootGridOffset;
				for (int i = 0; i < g.RowDefinitions.Count; i++) {
					// Rows holding a nested grid are skipped because that grid's own rows are
					// added instead and give finer break points.
					if (!ContainsChildGrid(g, i))
						rows.Add(new RowDefinitionO {
							row = g.RowDefinitions[i],
							offset = t + g.RowDefinitions[i].Offset
						});
				}
			}
			// Rows from nested grids are merged into one list, so sorting by offset from the top
			// of the root puts them in page order whatever grid they came from.
			rows.Sort((l, r) => (l.offset.CompareTo(r.offset)));
			List<double> offsets = new List<double> { 0 };
			double lastOffset = 0;
			foreach (RowDefinitionO row in rows) {
				// A page breaks before the first row whose bottom would pass the page height
				// measured from the last break. A row taller than a page still ends up alone,
				// starting its own page, and is cut by the next break.
				if (row.offset - lastOffset + row.row.ActualHeight > pageHeight && row.offset > lastOffset) {
					offsets.Add(row.offset);
					lastOffset = row.offset;
				}
			}
			// The last offset is the full measured height, so the last page runs to the end of the
			// content. With no rows over the limit, the list is [0, height] and there is one page.
			offsets.Add(toPrint.DesiredSize.Height);
			return offsets;
		}


		/// <summary>
		/// Get fixed document from grid view.
		/// </summary>
		/// <param name="toPrint">the view</param>
		/// <returns>a fixed document used for xps and printing</returns>
		private static FixedDocument GetFixedDocument(FrameworkElement toPrint) {
			FixedDocument fDoc = new FixedDocument();
			// The margins are in WPF units: 45 left and right, 60 top and bottom. They give a
			// content area of about 703.6 by 1002.4.
			Thickness documentMargin = new Thickness(45, 60, 45, 60);
			var contentWidth = PrintWidth - documentMargin.Left - documentMargin.Right;
			var contentHeight = PrintHeight - documentMargin.Top - documentMargin.Bottom;

			var offsets = ArrangeGridRows(toPrint, contentWidth, contentHeight, documentMargin);
			if (offsets == null) return null;

			for (int i = 0; i < offsets.Count - 1; i++) {
				VisualBrush brush = new VisualBrush(toPrint);
				brush.Stretch = Stretch.None;
				brush.AlignmentX = AlignmentX.Left;
				brush.AlignmentY = AlignmentY.Top;
				brush.ViewboxUnits = BrushMappingMode.Absolute;
				brush.TileMode = TileMode.None;
				// Set which part to be displayed from the grid
				brush.Viewbox = new Rect(0, offsets[i], contentWidth, offsets[i + 1] - offsets[i]);
				// Add a new page to the fixed document
				PageContent pageContent = new PageContent();
				FixedPage fixedPage = new FixedPage();
				pageContent.Child = fixedPage;
				fDoc.Pages.Add(pageContent);

				fixedPage.Width = PrintWidth;
				fixedPage.Height = PrintHeight;
				// Add an area identical to the first part after applying margins
				var canvas = new Canvas();
				FixedPage.SetLeft(canvas, documentMargin.Left);
				FixedPage.SetTop(canvas, documentMargin.Top);
				canvas.Width = contentWidth;
				canvas.Height = offsets[i + 1] - offsets[i];

				// Draw and save the area to an image to obtain it in lower quality
				var pageDpi = 300d;
				const double defaultWPFDpi = 96d;

				// 300 / 96 = 3.125, so a 703.6-unit-wide strip becomes a bitmap about 2199 pixels
				// wide.
				double scale = pageDpi / defaultWPFDpi;
				var bmp = new RenderTargetBitmap(
					(int)Math.Round(canvas.Width * scale),
					(int)Math.Round(canvas.Height * scale),
					pageDpi, pageDpi,
					PixelFormats.Pbgra32);
				var drawingVisual = new DrawingVisual();
				using (DrawingContext dc = drawingVisual.RenderOpen()) {
					dc.DrawRectangle(brush, null, new Rect(new Point(), new Size(contentWidth, offsets[i + 1] - offsets[i])));
				}

				bmp.Render(drawingVisual);

				// Display the image as background for the converted to canvas area.
				canvas.Background = new ImageBrush(bmp);
				fixedPage.Children.Add(canvas);
			}
			return fDoc;
		}



		/// <summary>
		/// Print a visual element.
		/// </summary>
		/// <param name="content">visual element to print.</param>
		/// <param name="taskName">Print job title.</param>
		public static void PrintDocument(object content, string taskName) {
			FrameworkElement toPrint = content as FrameworkElement;
			if (toPrint == null) return;
			FixedDocument fDoc = GetFixedDocument(toPrint);
			// Prepare layout arrangement by skipping the layout and rendering phases
			// This forces every visual element to be arranged.
			toPrint.Visibility = Visibility.Collapsed;
			toPrint.Visibility = Visibility.Visible;
			if (fDoc != null) {
				// Show the preview window to the user
				PrintPreview PrintPreviewForm = new PrintPreview {
					JobTitle = taskName,
					Document = fDoc
				};
				PrintPreviewForm.ShowDialog();
			}
		}
	}
}
