/*
 * Implements the interpreter's list and word primitives as tree nodes, along with lambdas,
 * filtering and mapping, and a two-operand sum. Every node works through ctx.LastValue: it
 * executes each operand node and reads the value that node left there straight away, then
 * overwrites LastValue with its own result. Operands therefore run strictly in the order written.
 * Inputs that are not a List<object> (or, for some nodes, a string) are treated as an empty list
 * or give null or 0 rather than throwing. No operation here changes the list it reads; each result
 * is a new list or an element taken from it. LambdaNode binds its parameters as context variables
 * for one Invoke, which FilterNode and MapNode call once per element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogoSharp.Core.Runtime;

namespace LogoSharp.Core.Ast.Expressions
{
    /// <summary>
    /// Builds a list from bracketed item expressions, evaluated left to right; an item that leaves
    /// null in LastValue is left out, so the list can be shorter than the number of items written.
    /// </summary>
    public class ListLiteralNode : AstNode
    {
        public List<AstNode> Items { get; }

        public ListLiteralNode(List<AstNode> items)
        {
            // A null item list becomes empty, so executing the node then yields an empty list
            // instead of throwing.
            Items = items ?? new List<AstNode>();
        }

        public override void Execute(ExecutionContext ctx)
        {
            var resultList = new List<object>();
            foreach (var item in Items)
            {
                item.Execute(ctx);

                if (ctx.LastValue != null)
                {
                    resultList.Add(ctx.LastValue);
                }
            }

            ctx.LastValue = resultList;
        }
    }

    /// <summary>
    /// Yields the first element of a list or the first character of a word as a one-character
    /// string; an empty list, an empty string or any other value gives null.
    /// </summary>
    public class FirstNode : AstNode
    {
        private readonly AstNode _listExpr;
        public FirstNode(AstNode listExpr) => _listExpr = listExpr;

        public override void Execute(ExecutionContext ctx)
        {
            _listExpr.Execute(ctx);
            var val = ctx.LastValue;

            if (val is List<object> list && list.Count > 0)
            {
                ctx.LastValue = list[0];
            }
            else if (val is string str && str.Length > 0)
            {
                ctx.LastValue = str[0].ToString();
            }
            else
            {
                ctx.LastValue = null;
            }
        }
    }
    /// <summary>
    /// Mirror of FirstNode for the last element or character, e.g. "abc" gives "c"; empty or other
    /// input gives null.
    /// </summary>
    public class LastNode : AstNode
        {
            private readonly AstNode _listExpr;
            public LastNode(AstNode listExpr) => _listExpr = listExpr;
            public override void Execute(ExecutionContext ctx)
            {
                _listExpr.Execute(ctx);
                var val = ctx.LastValue;
                if (val is List<object> list && list.Count > 0)
                {
                    ctx.LastValue = list[list.Count - 1];
                }
                else if (val is string str && str.Length > 0)
                {
                    ctx.LastValue = str[str.Length - 1].ToString();
                }
                else
                {
                    ctx.LastValue = null;
                }
            }
        }

    /// <summary>
    /// Yields everything but the first element or character. Unlike FirstNode it never gives null:
    /// an empty list stays empty, a word of length 0 or 1 gives "", and any other value, null
    /// included, gives an empty list.
    /// </summary>
    public class ButFirstNode : AstNode
    {
        private readonly AstNode _listExpr;

        public ButFirstNode(AstNode listExpr) => _listExpr = listExpr;

        public override void Execute(ExecutionContext ctx)
        {
            _listExpr.Execute(ctx);
            var val = ctx.LastValue;

            if (val is List<object> list)
            {
                // Skip(1) on an empty list returns an empty list, so no length check is needed
                // here.
                ctx.LastValue = list.Skip(1).ToList();
            }
            else if (val is string str)
            {
                ctx.LastValue = str.Length > 1 ? str.Substring(1) : string.Empty;
            }
            else
            {
                ctx.LastValue = new List<object>();
            }
        }
    }

    /// <summary>
    /// Yields everything but the last element or character, with the same empty-input rules as
    /// ButFirstNode.
    /// </summary>
    public class ButLastNode : AstNode
    {
        private readonly AstNode _listExpr;

        public ButLastNode(AstNode listExpr) => _listExpr = listExpr;

        public override void Execute(ExecutionContext ctx)
        {
            _listExpr.Execute(ctx);
            var val = ctx.LastValue;

            if (val is List<object> list)
            {
                // Math.Max keeps the count at 0 for an empty list; for [1 2 3] it takes 2 and
                // gives [1 2].
                ctx.LastValue = list.Take(Math.Max(0, list.Count - 1)).ToList();
            }
            else if (val is string str)
            {
                ctx.LastValue = str.Length > 1 ? str.Substring(0, str.Length - 1) : string.Empty;
            }
            else
            {
                ctx.LastValue = new List<object>();
            }
        }
    }

    /// <summary>
    /// Counts list elements or word characters; any other enumerable is counted by walking it, and
    /// a non-enumerable value, null included, counts as 0.
    /// </summary>
    public class CountNode : AstNode
        {
            private readonly AstNode _listExpr;
            public CountNode(AstNode listExpr) => _listExpr = listExpr;

            public override void Execute(ExecutionContext ctx)
            {
                _listExpr.Execute(ctx);
                var val = ctx.LastValue;

                if (val is List<object> list)
                {
                    ctx.LastValue = list.Count;
                }
                else if (val is string str)
                {
                    ctx.LastValue = str.Length;
                }
                else if (val is System.Collections.IEnumerable enumerable)
                {
                    ctx.LastValue = enumerable.Cast<object>().Count();
                }
                else
                {
                    ctx.LastValue = 0;
                }
            }
        }

        /// <summary>
        /// Yields the element or character at a 1-based position. The index expression runs before
        /// the list expression, so their side effects happen in that order.
        /// </summary>
        public class ItemNode : AstNode
        {
            private readonly AstNode _indexExpr;
            private readonly AstNode _listExpr;

            public ItemNode(AstNode indexExpr, AstNode listExpr)
            {
                _indexExpr = indexExpr;
                _listExpr = listExpr;
            }

            public override void Execute(ExecutionContext ctx)
            {
                _indexExpr.Execute(ctx);
                // Converts to a zero-based index, so item 1 reads index 0. Convert.ToInt32 rounds
                // a double to the nearest integer, halves to even, so 2.6 selects index 2. A null
                // index converts to 0 and becomes -1, which gives the null result; a word that is
                // not a number throws.
                int index = Convert.ToInt32(ctx.LastValue) - 1;

                _listExpr.Execute(ctx);
                var val = ctx.LastValue;

                // Out-of-range positions, including 0 and negatives, give null rather than
                // throwing.
                if (val is List<object> list && index >= 0 && index < list.Count)
                {
                    ctx.LastValue = list[index];
                }
                else if (val is string str && index >= 0 && index < str.Length)
                {
                    ctx.LastValue = str[index].ToString();
                }
                else
                {
                    ctx.LastValue = null;
                }
            }
        }

    /// <summary>
    /// Builds a list from command arguments, one element per argument, so a list argument stays
    /// nested: list [1 2] 3 gives [[1 2] 3]. Null results are dropped.
    /// </summary>
    public class ListCmdNode : AstNode
    {
        private readonly List<AstNode> _args;
        public ListCmdNode(List<AstNode> args) => _args = args ?? new List<AstNode>();

        public override void Execute(ExecutionContext ctx)
        {
            var resultList = new List<object>();
            foreach (var arg in _args)
            {
                arg.Execute(ctx);
                if (ctx.LastValue != null)
                {
                    resultList.Add(ctx.LastValue);
                }
            }
            ctx.LastValue = resultList;
        }
    }
    /// <summary>
    /// Like ListCmdNode, except that list arguments are spliced in one level deep: sentence [1 2] 3
    /// gives [1 2 3], while [[1] 2] keeps its inner [1] nested.
    /// </summary>
    public class SentenceNode : AstNode
        {
            private readonly List<AstNode> _args;
            public SentenceNode(List<AstNode> args) => _args = args ?? new List<AstNode>();

            public override void Execute(ExecutionContext ctx)
            {
                var resultList = new List<object>();
                foreach (var arg in _args)
                {
                    arg.Execute(ctx);
                    var val = ctx.LastValue;

                    if (val is List<object> innerList)
                    {
                        resultList.AddRange(innerList);
                    }
                    else if (val != null)
                    {
                        resultList.Add(val);
                    }
                }
                ctx.LastValue = resultList;
            }
        }
    /// <summary>
    /// Answers with the integers 1 (empty) or 0, not with a bool.
    /// </summary>
    public class EmptyQNode : AstNode
    {
        private readonly AstNode _listExpr;
        public EmptyQNode(AstNode listExpr) => _listExpr = listExpr;

        public override void Execute(ExecutionContext ctx)
        {
            _listExpr.Execute(ctx);
            var val = ctx.LastValue;

            if (val is List<object> list)
            {
                ctx.LastValue = list.Count == 0 ? 1 : 0;
            }
            else if (val is string str)
            {
                ctx.LastValue = string.IsNullOrEmpty(str) ? 1 : 0;
            }
            else
            {

                // Null counts as empty; any other value, such as a number, counts as non-empty.
                ctx.LastValue = val == null ? 1 : 0;
            }
        }
    }
    /// <summary>
    /// Yields the tail of the list that starts at the first element equal to the item, or an empty
    /// list when there is none: member 3 [1 3 4 3] gives [3 4 3].
    /// </summary>
    public class MemberNode : AstNode
        {
            private readonly AstNode _item;
            private readonly AstNode _listExpr;
            public MemberNode(AstNode item, AstNode listExpr)
            {
                _item = item;
                _listExpr = listExpr;
            }
            public override void Execute(ExecutionContext ctx)
            {
                _item.Execute(ctx);
                var itemVal = ctx.LastValue;

                _listExpr.Execute(ctx);
                // A non-list second input is searched as an empty list, so the result is then
                // always empty.
                var listVal = ctx.LastValue as List<object> ?? new List<object>();

                // IndexOf compares boxed values with Equals, so an int 3 does not match a double
                // 3.0, and the word "3" matches neither number.
                int index = listVal.IndexOf(itemVal!);

                ctx.LastValue = index >= 0
                    ? listVal.GetRange(index, listVal.Count - index)
                    : new List<object>();
            }
        }

        /// <summary>
        /// Predicate form of MemberNode using the same Equals match; yields 1 when the item is
        /// found, else 0.
        /// </summary>
        public class MemberPNode : AstNode
        {
            private readonly AstNode _item;
            private readonly AstNode _listExpr;

            public MemberPNode(AstNode item, AstNode listExpr)
            {
                _item = item;
                _listExpr = listExpr;
            }

            public override void Execute(ExecutionContext ctx)
            {
                _item.Execute(ctx);
                var itemVal = ctx.LastValue;

                _listExpr.Execute(ctx);
                var listVal = ctx.LastValue as List<object> ?? new List<object>();

                ctx.LastValue = listVal.Contains(itemVal!) ? 1 : 0;
            }
        }
    /// <summary>
    /// Yields a copy of the list with only the first element equal to the item removed; later
    /// duplicates remain, and a missing item leaves the copy unchanged.
    /// </summary>
    public class RemoveNode : AstNode
        {
            private readonly AstNode _item;
            private readonly AstNode _listExpr;

            public RemoveNode(AstNode item, AstNode listExpr)
            {
                _item = item;
                _listExpr = listExpr;
            }

            public override void Execute(ExecutionContext ctx)
            {
                _item.Execute(ctx);
                var itemVal = ctx.LastValue;

                _listExpr.Execute(ctx);
                // The list is copied first because List.Remove mutates, and the list that was read
                // must stay intact.
                var listVal = new List<object>(ctx.LastValue as List<object> ?? new List<object>());

                listVal.Remove(itemVal!);
                ctx.LastValue = listVal;
            }
        }
    /// <summary>
    /// Prepends the item to a copy of the list. A null item adds nothing, and a non-list second
    /// input is treated as empty, so fput 1 5 gives [1].
    /// </summary>
    public class FputNode : AstNode
        {
            private readonly AstNode _item;
            private readonly AstNode _listExpr;
            public FputNode(AstNode item, AstNode listExpr)
            {
                _item = item;
                _listExpr = listExpr;
            }
            public override void Execute(ExecutionContext ctx)
            {
                _item.Execute(ctx);
                var itemVal = ctx.LastValue;

                _listExpr.Execute(ctx);
                var listVal = new List<object>(ctx.LastValue as List<object> ?? new List<object>());

                if (itemVal != null) listVal.Insert(0, itemVal);

                ctx.LastValue = listVal;
            }
        }

        /// <summary>
        /// Appends the item to a copy of the list, with the same null and non-list rules as
        /// FputNode.
        /// </summary>
        public class LputNode : AstNode
        {
            private readonly AstNode _item;
            private readonly AstNode _listExpr;

            public LputNode(AstNode item, AstNode listExpr)
            {
                _item = item;
                _listExpr = listExpr;
            }

            public override void Execute(ExecutionContext ctx)
            {
                _item.Execute(ctx);
                var itemVal = ctx.LastValue;

                _listExpr.Execute(ctx);
                var listVal = new List<object>(ctx.LastValue as List<object> ?? new List<object>());

                if (itemVal != null) listVal.Add(itemVal);

                ctx.LastValue = listVal;
            }
        }
    /// <summary>
    /// Yields a uniformly chosen element, or null for an empty or non-list input.
    /// </summary>
    public class PickNode : AstNode
        {
            private readonly AstNode _listExpr;
            /// <summary>
            /// A single Random is shared by every PickNode, so all picks in a run draw from one
            /// sequence.
            /// </summary>
            private static readonly Random Rnd = new Random();
            public PickNode(AstNode listExpr) => _listExpr = listExpr;
            public override void Execute(ExecutionContext ctx)
            {
                _listExpr.Execute(ctx);
                var listVal = ctx.LastValue as List<object>;

                if (listVal == null || listVal.Count == 0)
                {
                    ctx.LastValue = null;
                    return;
                }

                // Next(n) returns 0 to n-1, so every element can be chosen and the index is never
                // out of range.
                int index = Rnd.Next(listVal.Count);
                ctx.LastValue = listVal[index];
            }
        }
    /// <summary>
    /// A parameter list plus body. Executing the node yields the node itself as a value, and Invoke
    /// runs the body on demand.
    /// </summary>
    public class LambdaNode : AstNode
    {
        public List<string> Parameters { get; }
        public AstNode Body { get; } 

        public LambdaNode(List<string> parameters, AstNode body)
        {
            Parameters = parameters ?? new List<string>();
            Body = body;
        }

        /// <summary>
        /// Binds each parameter, as a context variable, to the argument at the same position, then
        /// runs the body and returns what it leaves in LastValue. Surplus arguments are ignored. A
        /// parameter without an argument is not bound, so it keeps whatever value the context
        /// already had.
        /// </summary>
        public object? Invoke(ExecutionContext ctx, List<object?> args)
        {
            var oldVars = new Dictionary<string, object?>();
            for (int i = 0; i < Parameters.Count && i < args.Count; i++)
            {
                string paramName = Parameters[i];
                try
                {
                    // A name the context cannot read is recorded as null here.
                    oldVars[paramName] = ctx.GetVariable(paramName);
                }
                catch
                {
                    oldVars[paramName] = null;
                }
                ctx.SetVariable(paramName, args[i]);
            }

            object? result;
            try
            {
                Body.Execute(ctx);
                result = ctx.LastValue;
            }
            finally
            {
                // Restoring runs in finally, so earlier values come back even if the body throws.
                // Only names whose earlier value was non-null are restored; the others keep the
                // argument bound above after Invoke returns.
                foreach (var kvp in oldVars)
                {
                    if (kvp.Value != null)
                    {
                        ctx.SetVariable(kvp.Key, kvp.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The body is not run here; the LambdaNode itself is put into LastValue.
        /// </summary>
        public override void Execute(ExecutionContext ctx)
        {
            ctx.LastValue = this;
        }
    }
    /// <summary>
    /// Keeps the elements for which the lambda's result counts as true, in their original order; a
    /// non-list input is filtered as an empty list.
    /// </summary>
    public class FilterNode : AstNode
        {
            private readonly LambdaNode _lambda;
            private readonly AstNode _listExpr;
            public FilterNode(LambdaNode lambda, AstNode listExpr)
            {
                _lambda = lambda;
                _listExpr = listExpr;
            }

            public override void Execute(ExecutionContext ctx)
            {
                _listExpr.Execute(ctx);
                var sourceValue = ctx.LastValue as List<object>;

                // FLESSIBILITÀ: Se nullo o non è una lista, crea lista vuota e prosegui
                if (sourceValue == null) sourceValue = new List<object>();

                var resultList = new List<object>();

                foreach (var item in sourceValue)
                {
                    // Invoca la Lambda
                    var result = _lambda.Invoke(ctx, new List<object?> { item });

                    // Controllo se il risultato è "Vero"
                    if (IsTrue(result))
                    {
                        resultList.Add(item);
                    }
                }

                ctx.LastValue = resultList;
            }

            /// <summary>
            /// A bool is taken as is, a double or int is true when non-zero, any other non-null
            /// value (a word included) is true, and null is false.
            /// </summary>
            private static bool IsTrue(object? val)
            {
                if (val is bool b) return b;
                if (val is double d) return d != 0;
                if (val is int i) return i != 0;
                return val != null;
            }
        }
    /// <summary>
    /// Applies the lambda to each element in order and collects the results, dropping nulls, so the
    /// output can be shorter than the input.
    /// </summary>
    public class MapNode : AstNode
        {
            private readonly LambdaNode _lambda;
            private readonly AstNode _listExpr;
            public MapNode(LambdaNode lambda, AstNode listExpr)
            {
                _lambda = lambda;
                _listExpr = listExpr;
            }
            public override void Execute(ExecutionContext ctx)
            {
                _listExpr.Execute(ctx);
                var sourceValue = ctx.LastValue as List<object>;

                if (sourceValue == null) sourceValue = new List<object>();

                var resultList = new List<object>();

                foreach (var item in sourceValue)
                {
                    // Esegue la Lambda
                    var result = _lambda.Invoke(ctx, new List<object?> { item });

                    // I risultati nulli vengono scartati
                    if (result != null)
                    {
                        resultList.Add(result);
                    }
                }

                ctx.LastValue = resultList;
            }
        }
    /// <summary>
    /// Drops the first n elements; the count is evaluated before the list.
    /// </summary>
    public class SkipNode : AstNode
        {
            private readonly AstNode _countExpr;
            private readonly AstNode _listExpr;

            public SkipNode(AstNode countExpr, AstNode listExpr)
            {
                _countExpr = countExpr;
                _listExpr = listExpr;
            }

            public override void Execute(ExecutionContext ctx)
            {
                _countExpr.Execute(ctx);
                int n = Convert.ToInt32(ctx.LastValue);

                _listExpr.Execute(ctx);
                var listVal = ctx.LastValue as List<object> ?? new List<object>();
                // Following LINQ Skip, an n of zero or less keeps the whole list and an n past the
                // end gives an empty list. Convert.ToInt32 rounds a double count, so 1.5 becomes
                // 2.
                ctx.LastValue = listVal.Skip(n).ToList();
            }
        }
    /// <summary>
    /// Sorts a copy of the list: elements whose text parses as a number come first in numeric
    /// order, and all others follow, ordered by their text.
    /// </summary>
    public class OrderNode : AstNode
    {
        private readonly AstNode _listExpr;
        public OrderNode(AstNode listExpr)
        {
            _listExpr = listExpr;
        }
        public override void Execute(ExecutionContext ctx)
        {
            _listExpr.Execute(ctx);
            var listVal = new List<object>(ctx.LastValue as List<object> ?? new List<object>());

            var ordered = listVal
                .OrderBy(x =>
                {
                    double d;
                    // A non-numeric element gets double.MaxValue as its key, so it sorts after
                    // every number, and ThenBy then orders such elements by ToString: [b 10 2 a]
                    // gives [2 10 a b]. Parsing uses the current culture.
                    return double.TryParse(x?.ToString(), out d) ? d : double.MaxValue;
                })
                .ThenBy(x => x?.ToString())
                .ToList();

            ctx.LastValue = ordered;
        }
    }
    /// <summary>
    /// Reverses a copy, because List.Reverse works in place and would otherwise change the list
    /// that was read.
    /// </summary>
    public class ReverseNode : AstNode
        {
            private readonly AstNode _listExpr;

            public ReverseNode(AstNode listExpr) => _listExpr = listExpr;

            public override void Execute(ExecutionContext ctx)
            {
                _listExpr.Execute(ctx);
                var listVal = new List<object>(ctx.LastValue as List<object> ?? new List<object>());
                listVal.Reverse();
                ctx.LastValue = listVal;
            }
        }

    /// <summary>
    /// Keeps the first n elements; the count is evaluated before the list. An n of zero or less
    /// gives an empty list, and an n beyond the length gives the whole list.
    /// </summary>
    public class TakeNode : AstNode
        {
            private readonly AstNode _countExpr;
            private readonly AstNode _listExpr;
            public TakeNode(AstNode countExpr, AstNode listExpr)
            {
                _countExpr = countExpr;
                _listExpr = listExpr;
            }

            public override void Execute(ExecutionContext ctx)
            {
                _countExpr.Execute(ctx);
                int n = Convert.ToInt32(ctx.LastValue);

                _listExpr.Execute(ctx);
                var listVal = ctx.LastValue as List<object> ?? new List<object>();

                ctx.LastValue = listVal.Take(n).ToList();
            }
        }
    public class SumNode : AstNode
    {
        private readonly AstNode _left;
        private readonly AstNode _right;
        public SumNode(AstNode left, AstNode right)
        {
            _left = left;
            _right = right;
        }
        public override void Execute(ExecutionContext ctx)
        {
            _left.Execute(ctx); 
            var valLeft = Convert.ToDouble(ctx.LastValue);
            _right.Execute(ctx); 
            var valRight = Convert.ToDouble(ctx.LastValue);
            var result = valLeft + valRight;
            ctx.LastValue = result;
            // When ctx.Cantor is set, the operands and result are passed to it and the
            // graphics-changed flag is raised; otherwise only LastValue is set.
            if (ctx.Cantor != null)
            {
                ctx.Cantor.AddOperation("sum", valLeft, valRight, result);
                ctx.HasGraphicsChanged = true;
            }
        }
    }
}
