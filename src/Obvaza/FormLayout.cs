/*
 * Holds static sorted tables keyed by form name and derives each form's offset from "Form1":
 * UpdateOffsets reads BasePoints and ShiftPoints and writes ResultPoints, while JoinEntries
 * flattens Entries into text.
 */
using System;
using System.Collections;
using System.Drawing;
 
namespace Obvaza
{
	internal class FormLayout
	{
		public static string JoinEntries()
		{
			string text = "";
			// Emits "key value|" for each pair in key order, so {a:1,b:2} gives "a 1|b 2|", and an
			// empty Entries gives "".
			for (int i = 0; i < FormLayout.Entries.Count; i++)
			{
				text = string.Concat(new object[]
				{
					text,
					FormLayout.Entries.GetKey(i),
					" ",
					FormLayout.Entries.GetByIndex(i),
					"|"
				});
			}
			return text;
		}
		public static void UpdateOffsets(string formName)
		{
			if (formName == "Form1")
			{
				// A change to "Form1" recomputes every other form listed in ShiftPoints without
				// key checks, so a form absent from BasePoints makes the Point unboxing throw.
				for (int i = 0; i < FormLayout.ShiftPoints.Count; i++)
				{
					string companion = (string)FormLayout.ShiftPoints.GetKey(i);
					if (companion != "Form1")
					{
						Point mainBase = (Point)FormLayout.BasePoints["Form1"];
						Point mainShift = (Point)FormLayout.ShiftPoints["Form1"];
						Point companionBase = (Point)FormLayout.BasePoints[companion];
						Point companionShift = (Point)FormLayout.ShiftPoints[companion];
						// X combines both bases and both shifts, while Y uses only the bases. For
						// example, bases (100,50) and (40,80) with shifts (10,0) and (5,0) give
						// (65,30).
						int x = mainBase.X + mainShift.X - companionBase.X - companionShift.X;
						int y = companionBase.Y - mainBase.Y;
						FormLayout.ResultPoints[companion] = new Point(x, y);
					}
				}
				return;
			}
			// Any other form updates only its own result, and only when both tables hold it and
			// "Form1".
			if (FormLayout.BasePoints.Contains(formName) && FormLayout.ShiftPoints.Contains(formName) && FormLayout.BasePoints.Contains("Form1") && FormLayout.ShiftPoints.Contains("Form1"))
			{
				Point mainBase = (Point)FormLayout.BasePoints["Form1"];
				Point mainShift = (Point)FormLayout.ShiftPoints["Form1"];
				Point companionBase = (Point)FormLayout.BasePoints[formName];
				Point companionShift = (Point)FormLayout.ShiftPoints[formName];
				int x = mainBase.X + mainShift.X - companionBase.X - companionShift.X;
				int y = companionBase.Y - mainBase.Y;
				FormLayout.ResultPoints[formName] = new Point(x, y);
			}
		}
		public static SortedList BasePoints = new SortedList();
		public static SortedList ShiftPoints = new SortedList();
		public static SortedList ResultPoints = new SortedList();
		public static bool IsReady = false;
		public static bool IsActive = false;
		public static SortedList Entries = new SortedList();
		public static SortedList Labels = new SortedList();
	}
}
