/*
 * Walks the WPF visual tree depth first and lazily yields every visited descendant that is a T.
 * Wherever it meets a ContentControl whose Content is a DependencyObject, it continues from that
 * Content instead of the control's own visual children. maxDepth counts levels: 1 gives only
 * direct children, and the default is effectively unbounded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DALDATIX.Core.PL.Utils
{
	/// <summary>
	/// Помошник по DependencyObject
	/// </summary>
	public static class DependencyObjectHelpers
	{
		/// <summary>
		///  Получение последовательности дочерних элементов для заданного элемента
		/// </summary>
		public static IEnumerable<T> Descendants<T>(this DependencyObject depObj, int maxDepth = int.MaxValue)
			where T : DependencyObject
		{
			if (depObj is ContentControl)
			{
				var cc = (ContentControl)depObj;
				if (cc.Content is DependencyObject)
				{
					depObj = (DependencyObject)cc.Content;
				}
			}

			if (depObj != null)
			{
				for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
				{
					var child = VisualTreeHelper.GetChild(depObj, i);

					// The child is tested and yielded before the swap to its Content below, so a
					// ContentControl that is a T is still returned itself.
					if ((child != null) && (child is T))
					{
						yield return (T)child;
					}

					if (child is ContentControl)
					{
						var cc = (ContentControl)child;
						if (cc.Content is DependencyObject)
						{
							child = (DependencyObject)cc.Content;
						}
					}

					if (maxDepth > 1)
					{
						foreach (T childOfChild in child.Descendants<T>(maxDepth - 1))
						{
							yield return childOfChild;
						}
					}
				}
			}
		}

	}
}
