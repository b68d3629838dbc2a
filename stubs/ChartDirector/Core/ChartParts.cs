// Stand-in for an absent part of the ChartDirector renderer: small records of the chart core
// (a child chart's offset in a MultiChart, the extra fields of a layer), written from their
// callers in multichart_cs.cs and Layer.cs.
using System;
using System.Collections;
using ChartDirector.Internal;

namespace ChartDirector
{
	/// <summary>
	/// A child chart of a MultiChart and its offset in the composite image.
	/// </summary>
	internal class ChartOffset
	{
		internal int x;
		internal int y;
		internal BaseChart chart;

		internal ChartOffset(int x, int y, BaseChart chart)
		{
			this.x = x;
			this.y = y;
			this.chart = chart;
		}
	}

	/// <summary>
	/// The extra fields of a layer, substituted for {fieldN} in labels and image maps; field N
	/// holds one entry per data item.
	/// </summary>
	internal class ExtraFieldStore
	{
		private ArrayList fields = new ArrayList();

		internal void AddField(string[] texts)
		{
			fields.Add(texts);
		}

		internal void AddField(double[] numbers)
		{
			fields.Add(numbers);
		}

		/// <summary>
		/// Puts field N's entry for the data item in place of attribute "fieldN" and returns
		/// true; returns false for any other attribute.
		/// </summary>
		internal bool ReplaceField(AttributeSink p, ValueFormatter formatter, int dataSet, int dataItem, string attr)
		{
			if (attr == null || !attr.StartsWith("field"))
				return false;
			int index;
			if (!int.TryParse(attr.Substring(5), out index) || index < 0)
				return false;
			object field = (index < fields.Count) ? fields[index] : null;
			string[] texts = field as string[];
			double[] numbers = field as double[];
			if (texts != null)
				p.SetReplacement((dataItem >= 0 && dataItem < texts.Length) ? texts[dataItem] : "");
			else if (numbers != null && dataItem >= 0 && dataItem < numbers.Length)
				p.SetReplacement(formatter.FormatValue(p.GetValue(), numbers[dataItem]));
			else
				p.SetReplacement("");
			return true;
		}
	}
}
