/*
 * Turns indented, YAML-like text into nested ArrayLists. Parse strips '#' comments and a leading
 * list dash from each line, takes indentation as the count of leading whitespace characters, and
 * splits key from value at the first colon. It wraps each line as an entry list of a key
 * StringPair, a value StringPair and a depth IntPair. Unindented entries go straight into the
 * result, and indented ones go through Insert. Insert compares depths with the last element and
 * appends the entry beside it or inside it.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace tortatix
{
    /// <summary>
    /// Named string slot; Parse stores each entry's key and value in it under "#key" and "#value".
    /// </summary>
    public class StringPair
    {
        public string Key;
        public string Value;
        public StringPair(string _key, string _value)
        {
            this.Key = _key;
            this.Value = _value;
        }
    }

    /// <summary>
    /// Named integer slot; Parse uses it under "#deep" to hold a line's indentation depth.
    /// </summary>
    public class IntPair
    {
        public string Key;
        public int Number;

        public IntPair(string _key, int _value)
        {
            this.Key = _key;
            this.Number = _value;
        }
    }

    /// <summary>
    /// Pairs a key with a list; Insert's nesting branches wrap a key and its entry list in it.
    /// </summary>
    public class Branch
    {
        public string Key;
        public ArrayList Children;

        public Branch(string _key, ArrayList _value)
        {
            this.Key = _key;
            this.Children = _value;
        }
    }

    public class TreeParser
    {
        /// <summary>
        /// Returns top-level items in input order, each an entry list of at least three elements;
        /// empty or all-comment input yields an empty list.
        /// </summary>
        public static ArrayList Parse(string text)
        {
            ArrayList result = new ArrayList();
            // Dropping carriage returns first makes CRLF and LF input split the same way on
            // newline.
            string[] lines = text.Replace("\r", "").Split('\n');
            foreach (string rawLine in lines)
            {
                string line = rawLine;
                // Everything from the first '#' on is discarded, including a '#' inside a value.
                int commentIndex = line.IndexOf('#');
                if (commentIndex >= 0)
                    line = line.Substring(0, commentIndex);
                
                if (line.Trim().Length != 0)
                {
                    // An empty char array makes TrimStart trim whitespace, so this detects a dash
                    // right after the indentation; the dash is cut and the indent kept, so a
                    // following space adds to depth: "  - a: b" becomes "   a: b" with depth 3.
                    if (line.TrimStart(new char[] { }).IndexOf("-") == 0)
                        line = line.Substring(0, line.IndexOf("-")) + line.TrimStart(new char[] { }).Substring(1, line.TrimStart(new char[] { }).Length - 1);

                    // Each whitespace character counts as one, so a tab and a space add the same
                    // depth.
                    int depth = line.Length - line.TrimStart(new char[] { }).Length;
                    line = line.Trim();
                    string key = "";
                    string value = line;
                    // Only a colon after position 0 splits, and neither part is trimmed: "name: x"
                    // gives key "name" and value " x", while ":x" or a line with no colon keeps
                    // key "" and the whole line as value.
                    if (line.IndexOf(":") > 0)
                    {
                        int colonIndex = line.IndexOf(":");
                        key = line.Substring(0, colonIndex);
                        value = line.Substring(colonIndex + 1, (line.Length - colonIndex) - 1);
                    }
                    // Insert relies on this layout: index 0 key, 1 value, 2 depth, with children
                    // appended after index 2.
                    ArrayList entry = new ArrayList();
                    entry.Add(new StringPair("#key", key));
                    entry.Add(new StringPair("#value", value));
                    entry.Add(new IntPair("#deep", depth));
                    // Depth is never negative, so every indented line goes to Insert and every
                    // unindented one joins the top level.
                    if (depth != 0)
                    {
                        if (depth > 0)
                            Insert(ref result, ref entry);
                    }
                    else
                        result.Add(entry);
                }
            }
            return result;
        }

        /// <summary>
        /// Places an indented entry relative to the last element of nodes; for lines "a:", "  b:
        /// 1", "    c: 2" the result holds one entry for a with five elements, b and c appended
        /// after its depth.
        /// </summary>
        private static void Insert(ref ArrayList nodes, ref ArrayList entry)
        {
            int depth = ((IntPair)entry[2]).Number;
            int nodesDepth = 0;
            // The type-name test uses > 0 because the name includes the namespace,
            // "tortatix.IntPair" matching at 9; the top-level result holds entry lists at index 2,
            // so its depth stays 0.
            if ((nodes.Count > 2) && (nodes[2].GetType().ToString().IndexOf("IntPair") > 0))
            {
                nodesDepth = ((IntPair)nodes[2]).Number;
            }
            // Called from Parse, nodesDepth is 0 and depth is positive, so this test holds.
            if (nodesDepth < depth)
            {
                // An empty list takes the entry as its first element, so input that starts
                // indented yields an indented top-level item.
                if (nodes.Count != 0)
                {
                    if (nodes.Count > 0)
                    {
                        // The cast expects the last element to be an entry list, as Parse's
                        // top-level result holds.
                        ArrayList last = (ArrayList)nodes[nodes.Count - 1];
                        int lastDepth = 0;
                        string lastKey = "";
                        if (last.Count > 2)
                        {
                            if (last[0].GetType().ToString().IndexOf("StringPair") > 0)
                            {
                                lastKey = ((StringPair)last[0]).Value;
                            }
                            if (last[2].GetType().ToString().IndexOf("IntPair") > 0)
                            {
                                lastDepth = ((IntPair)last[2]).Number;
                            }
                        }
                        // Equal depth makes the entry a sibling of the last element in nodes.
                        if (lastDepth == depth)
                        {
                            nodes.Add(entry);
                        }
                        else if (lastDepth < depth)
                        {
                            if (last.Count != 0)
                            {
                                ArrayList child = last;
                                // Entries built by Parse hold an IntPair at index 2, so for them
                                // this test fails and the else branch appends the entry inside
                                // last.
                                if (child[2].GetType().ToString().IndexOf("ArrayList") > 0)
                                {
                                    int childDepth = 0;
                                    string childKey = "";
                                    if (child.Count > 2)
                                    {
                                        if (child[0].GetType().ToString().IndexOf("StringPair") > 0)
                                        {
                                            childKey = ((StringPair)child[0]).Value;
                                        }
                                        if (child[2].GetType().ToString().IndexOf("IntPair") > 0)
                                        {
                                            childDepth = ((IntPair)child[2]).Number;
                                        }
                                    }
                                    if (childDepth == depth)
                                    {
                                        last.Add(entry);
                                        nodes.Add(new Branch(childKey, last));
                                    }
                                    else if (childDepth < depth)
                                    {
                                        Insert(ref child, ref entry);
                                        last.Add(new Branch(childKey, child));
                                        nodes.Add(new Branch(lastKey, last));
                                    }
                                    else if (childDepth > depth)
                                    {
                                        last.Add(entry);
                                        nodes.Add(new Branch(lastKey, last));
                                    }
                                }
                                else
                                {
                                    // Appended after last's key, value and depth, making it a
                                    // child; a later, deeper line is compared with the same last
                                    // element and lands flat beside it.
                                    last.Add(entry);
                                }
                            }
                            else
                            {
                                last.Add(entry);
                                nodes.Add(new Branch(lastKey, last));
                            }
                        }
                        else if (lastDepth > depth)
                        {
                            // Shallower than the last element but still indented, the entry joins
                            // nodes as a sibling, and later deeper lines then go inside it.
                            nodes.Add(entry);
                        }
                    }
                }
                else
                    nodes.Add(entry);
            }
        }
    }
}
