// Stand-in for the host platform's accounts and orders. A broker is not rebuilt: a submitted
// order is accepted and reported, and nothing fills it.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Cbi
{
	public enum OrderAction { Buy, Sell }

	public enum OrderType { StopMarket }

	public enum TimeInForce { Day }

	/// <summary>
	/// Only two of the platform's order states are kept, so an order here never shows as working,
	/// filled or cancelled.
	/// </summary>
	public enum OrderState { Initialized, Accepted }

	public class Instrument
	{
		public Instrument(string name, double tickSize)
		{
			Name = name;
			TickSize = tickSize;
		}

		public string Name { get; private set; }
		public double TickSize { get; private set; }
	}

	public class Order
	{
		public Instrument Instrument { get; internal set; }
		public OrderAction OrderAction { get; internal set; }
		public OrderType OrderType { get; internal set; }
		public TimeInForce TimeInForce { get; internal set; }
		public int Quantity { get; internal set; }
		public double LimitPrice { get; internal set; }
		public double StopPrice { get; internal set; }
		public string Oco { get; internal set; }
		public string Name { get; internal set; }
		public object Custom { get; internal set; }
		public OrderState OrderState { get; internal set; }

		/// <summary>
		/// The ATM strategy template that manages the order's exits once it fills.
		/// </summary>
		public string AtmTemplateName { get; internal set; }
	}

	public class OrderEventArgs : EventArgs
	{
		public OrderEventArgs(Order order)
		{
			Order = order;
			OrderState = order.OrderState;
		}

		public Order Order { get; private set; }
		public OrderState OrderState { get; private set; }
	}

	public class ExecutionEventArgs : EventArgs
	{
		public ExecutionEventArgs(double price, int quantity)
		{
			Price = price;
			Quantity = quantity;
		}

		public double Price { get; private set; }
		public int Quantity { get; private set; }
	}

	public class PositionEventArgs : EventArgs
	{
		public PositionEventArgs(Instrument instrument, int quantity)
		{
			Instrument = instrument;
			Quantity = quantity;
		}

		public Instrument Instrument { get; private set; }
		public int Quantity { get; private set; }
	}

	public class Account
	{
		/// <summary>
		/// The accounts that the host is connected to: its simulation account. Lock it to search it.
		/// </summary>
		public static readonly List<Account> All = new List<Account> { new Account("Sim101") };

		public Account(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public event EventHandler<OrderEventArgs> OrderUpdate;
		/// <summary>
		/// ExecutionUpdate and PositionUpdate are never raised in this stub; the platform raises
		/// them when an order fills and the position changes.
		/// </summary>
		public event EventHandler<ExecutionEventArgs> ExecutionUpdate;
		public event EventHandler<PositionEventArgs> PositionUpdate;

		public Order CreateOrder(Instrument instrument, OrderAction action, OrderType orderType, TimeInForce timeInForce, int quantity, double limitPrice, double stopPrice, string oco, string name, object custom)
		{
			return new Order
			{
				Instrument = instrument, OrderAction = action, OrderType = orderType, TimeInForce = timeInForce, Quantity = quantity,
				LimitPrice = limitPrice, StopPrice = stopPrice, Oco = oco, Name = name, Custom = custom, OrderState = OrderState.Initialized
			};
		}

		public void Submit(IEnumerable<Order> orders)
		{
			foreach (Order order in orders)
			{
				order.OrderState = OrderState.Accepted;
				// Raised synchronously inside Submit, one Accepted update per order, whereas the
				// platform reports each state change as the order moves on.
				if (OrderUpdate != null)
					OrderUpdate(this, new OrderEventArgs(order));
			}
		}
	}
}
