// Stand-in for the host platform: series of one value per bar, read and written in bars ago.
using System;
using System.Collections.Generic;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript
{
	public interface ISeries<T>
	{
		/// <summary>
		/// The bars that the series holds a value for, one each.
		/// </summary>
		Bars Bars { get; }

		T this[int barsAgo] { get; }
	}

	/// <summary>
	/// One value per bar of its bars, counted back from their current bar; a bar that was never
	/// written reads as the default value.
	/// </summary>
	public class Series<T> : ISeries<T>
	{
		private readonly Indicator owner;
		private readonly Bars bars;
		private readonly List<T> values = new List<T>();

		/// <summary>
		/// A series synced to the primary bars of its owning script.
		/// </summary>
		public Series(Indicator owner)
		{
			this.owner = owner;
		}

		internal Series(Bars bars)
		{
			this.bars = bars;
		}

		public Bars Bars { get { return bars ?? owner.Bars; } }

		public T this[int barsAgo]
		{
			get
			{
				int index = IndexOf(barsAgo);
				return index < values.Count ? values[index] : default(T);
			}
			set
			{
				int index = IndexOf(barsAgo);
				while (values.Count <= index)
					values.Add(default(T));
				values[index] = value;
			}
		}

		private int IndexOf(int barsAgo)
		{
			int index = Bars.CurrentBar - barsAgo;
			if (index < 0)
				throw new ArgumentOutOfRangeException("barsAgo", barsAgo, "The bar lies before the first bar of the series.");
			return index;
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute
	{
	}
}
