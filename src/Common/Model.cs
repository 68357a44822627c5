/*
 * Plain data shapes shared by requests and responses. Printers, formats and four device kinds each
 * have only a long Id and a Name. The rest describe sold-out items, and an order with its lines
 * and payments. None of them validates or computes anything.
 */
namespace Common.Model
{
    #region Printers, Formats and Devices

    public class RestaurantPrinterModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class RestaurantFormatModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class RestaurantWaiterDeviceModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class RestaurantKitchenDeviceModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class RestaurantTableDeviceModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class RestaurantTotemDeviceModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    #endregion

    #region Restaurant Sold Out Items

    public class RestaurantSoldOutItemModel
    {
        public long ItemId { get; set; }
        /// <summary>
        /// Nullable, like the Quantity of SetRestaurantSoldOutItemRequest, so a record can carry no
        /// quantity at all.
        /// </summary>
        public double? Quantity { get; set; }
        public string CreatedBy { get; set; }
    }

    #endregion

    #region Restaurant Orders

    public class RestaurantOrderModel
    {
        public long Id { get; set; }
        public long TableId { get; set; }
        public int? Covers { get; set; }
        /// <summary>
        /// Discounts, quantities and amounts are double, so sums are binary floating point: 12.5 +
        /// 20 is exactly 32.5, but 0.1 + 0.2 is not 0.3.
        /// </summary>
        public double AdditionalDiscount { get; set; }
        public bool Closed { get; set; }
        public string CreatedBy { get; set; }
    }

    public class RestaurantOrderLineModel
    {
        public long Id { get; set; }
        public long ItemId { get; set; }
        public double Quantity { get; set; }
    }

    public class RestaurantOrderPaymentModel
    {
        public long Id { get; set; }
        public long OrderId { get; set; }
        public double Amount { get; set; }
    }

    #endregion
}
