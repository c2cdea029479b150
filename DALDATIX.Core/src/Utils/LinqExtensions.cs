/*
 * Walks a flat sequence as a tree, in the manner of a connect-by query. ByHierarchy starts from
 * items matching startWith and yields each node before its descendants, depth-first. It finds
 * children by rescanning the whole source with connectBy(parent, child) and records Level and
 * Parent on each node. ByHierarchyLeaf goes the other way: it starts from items matching endWith
 * and builds each node's chain of ancestors through Parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DALDATIX.Core.Utils {
  public static class LinqExtensions
  {
    public class Node<T>
    {
      public T Item;
      public int Level;
      public Node<T> Parent;

      internal Node()
      {
      }
    }

    public static IEnumerable<Node<T>> ByHierarchy<T>(this IEnumerable<T> source,
      Func<T, bool> startWith, Func<T, T, bool> connectBy)
    {
      return ByHierarchy(source, startWith, connectBy, null);
    }

    private static IEnumerable<Node<T>> ByHierarchy<T>(this IEnumerable<T> source,
      Func<T, bool> startWith, Func<T, T, bool> connectBy, Node<T> parent)
    {
      // Roots are at level 0 and each child is one deeper than its parent node.
      int level = parent == null ? 0 : parent.Level + 1;

      // Because the method is an iterator, these checks run on the first MoveNext, not when
      // ByHierarchy is called.
      if (source == null) throw new ArgumentNullException("source");
      if (startWith == null) throw new ArgumentNullException("startWith");
      if (connectBy == null) throw new ArgumentNullException("connectBy");

      foreach (var value in source.Where(item => startWith(item)))
      {
        var node = new Node<T>() {Level = level, Parent = parent, Item = value};

        yield return node;

        // Each level rescans the entire source; a cycle in connectBy recurses without end.
        foreach (var child in source.ByHierarchy(possibleSub => connectBy(value, possibleSub),
          connectBy, node))
        {
          yield return child;
        }
      }
    }
    
    
    public static IEnumerable<Node<T>> ByHierarchyLeaf<T>(this IEnumerable<T> source,
      Func<T, bool> endWith, Func<T, T, bool> connectBy)
    {
      return ByHierarchyLeaf(source, endWith, connectBy, null);
    }

    private static IEnumerable<Node<T>> ByHierarchyLeaf<T>(this IEnumerable<T> source,
      Func<T, bool> endWith, Func<T, T, bool> connectBy, Node<T> parent)
    {
      if (source == null) throw new ArgumentNullException("source");
      if (endWith == null) throw new ArgumentNullException("endWith");
      if (connectBy == null) throw new ArgumentNullException("connectBy");

      foreach (var value in source.Where(item => endWith(item)))
      {
        var node = new Node<T>() {Item = value};

        // Recurses with endWith replaced by "is a parent of value". SingleOrDefault gives null at
        // a root and throws if more than one parent matches; Level stays 0 on these nodes.
        node.Parent = source.ByHierarchyLeaf(possibleParent => connectBy(possibleParent, value),
          connectBy, null).SingleOrDefault();

        yield return node;
      }
    }

  }
}
