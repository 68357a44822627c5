/*
 * Criteria objects carried by the list and count requests. All but RestaurantOrderPaymentsFilter
 * are empty, so they narrow nothing.
 */
namespace Common.Model.Filter
{
    #region Restaurant Filters

    public class RestaurantPrintersFilter
    {
    }

    public class RestaurantFormatsFilter
    {
    }

    public class RestaurantOrderPaymentsFilter
    {
        public long? OrderId { get; set; }
    }

    public class RestaurantWaiterDevicesFilter
    {
    }

    public class RestaurantKitchenDevicesFilter
    {
    }

    public class RestaurantTableDevicesFilter
    {
    }

    public class RestaurantTotemDevicesFilter
    {
    }

    #endregion
}
