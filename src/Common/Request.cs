/*
 * Request DTOs for the restaurant service, each tied through ServiceStack's IReturn<T> to the
 * response type that a typed client call returns. Printers and the waiter, kitchen and table
 * devices follow one pattern: list, one by id, count, add-or-update and delete. Formats lack the
 * by-id request, and totem devices have only a list. Most requests take their values through a
 * primary constructor into get-only properties. The split payment, rectification, line sync and
 * kitchen send requests use settable properties for object initializers instead.
 */
namespace Common.Service.ServiceModel.Restaurant.Request
{
    #region Restaurant Printers

    /// <summary>
    /// The filter is stored as given; nothing here rejects null.
    /// </summary>
    public class GetRestaurantPrintersRequest(Common.Model.Filter.RestaurantPrintersFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantPrintersResponse>
    {
        public Common.Model.Filter.RestaurantPrintersFilter Filter { get; } = filter;
    }

    /// <summary>
    /// Unlike the list and count requests, this one names a single printer by Id and takes no
    /// filter.
    /// </summary>
    public class GetRestaurantPrinterRequest(long id) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantPrinterResponse>
    {
        public long Id { get; } = id;
    }

    public class GetRestaurantPrintersCountRequest(Common.Model.Filter.RestaurantPrintersFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantPrintersCountResponse>
    {
        public Common.Model.Filter.RestaurantPrintersFilter Filter { get; } = filter;
    }

    /// <summary>
    /// One request serves both add and update and carries only the model, so anything that tells
    /// the two apart must come from the model itself, such as its Id.
    /// </summary>
    public class AddOrUpdateRestaurantPrinterRequest(Common.Model.RestaurantPrinterModel restaurantPrinterModel) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantPrinterResponse>
    {
        public Common.Model.RestaurantPrinterModel RestaurantPrinterModel { get; } = restaurantPrinterModel;
    }

    /// <summary>
    /// Deletion takes whole models, not ids. The array reference is stored, not copied, so changes
    /// the caller makes to it before sending are still seen.
    /// </summary>
    public class DeleteRestaurantPrintersRequest(Common.Model.RestaurantPrinterModel[] restaurantPrinterModels) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.DeleteRestaurantPrintersResponse>
    {
        public Common.Model.RestaurantPrinterModel[] RestaurantPrinterModels { get; } = restaurantPrinterModels;
    }

    #endregion

    #region Restaurant Formats

    public class GetRestaurantFormatsRequest(Common.Model.Filter.RestaurantFormatsFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantFormatsResponse>
    {
        public Common.Model.Filter.RestaurantFormatsFilter Filter { get; } = filter;
    }

    /// <summary>
    /// Takes the same filter type as GetRestaurantFormatsRequest, so one filter object can serve
    /// both the list and its count.
    /// </summary>
    public class GetRestaurantFormatsCountRequest(Common.Model.Filter.RestaurantFormatsFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantFormatsCountResponse>
    {
        public Common.Model.Filter.RestaurantFormatsFilter Filter { get; } = filter;
    }

    /// <summary>
    /// The property is Format here but RestaurantPrinterModel in the printer request, and
    /// serialized bodies use these names as keys.
    /// </summary>
    public class AddOrUpdateRestaurantFormatRequest(Common.Model.RestaurantFormatModel format) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantFormatResponse>
    {
        public Common.Model.RestaurantFormatModel Format { get; } = format;
    }

    public class DeleteRestaurantFormatsRequest(Common.Model.RestaurantFormatModel[] formats) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.DeleteRestaurantFormatsResponse>
    {
        public Common.Model.RestaurantFormatModel[] Formats { get; } = formats;
    }

    #endregion

    #region Restaurant Sold Out Items

    /// <summary>
    /// Carries no criteria at all, so every such request has the same content.
    /// </summary>
    public class GetRestaurantSoldOutItemsRequest : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantSoldOutItemsResponse>
    {
    }

    /// <summary>
    /// ItemId and Quantity are nullable, so the constructor accepts a request with no item or no
    /// quantity; Available has no default and must be given.
    /// </summary>
    public class SetRestaurantSoldOutItemRequest(long? itemId, double? quantity, bool available, string createdBy) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.SetRestaurantSoldOutItemResponse>
    {
        public long? ItemId { get; } = itemId;
        public double? Quantity { get; } = quantity;
        public bool Available { get; } = available;
        public string CreatedBy { get; } = createdBy;
    }

    #endregion

    #region Restaurant Order Operations

    /// <summary>
    /// Covers is nullable, so a table can be opened without a guest count. Nothing here checks
    /// TableId, so 0 or a negative id is accepted.
    /// </summary>
    public class OpenRestaurantTableOrderRequest(long tableId, int? covers, string createdBy) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.OpenRestaurantTableOrderResponse>
    {
        public long TableId { get; } = tableId;
        public int? Covers { get; } = covers;
        public string CreatedBy { get; } = createdBy;
    }

    /// <summary>
    /// AdditionalDiscount is a double with no range check in this type, so a negative value is
    /// representable.
    /// </summary>
    public class CloseRestaurantOrderRequest(long orderId, double additionalDiscount, string createdBy) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.CloseRestaurantOrderResponse>
    {
        public long OrderId { get; } = orderId;
        public double AdditionalDiscount { get; } = additionalDiscount;
        public string CreatedBy { get; } = createdBy;
    }

    /// <summary>
    /// Uses settable properties, so an object initializer can fill it. Any omitted property stays
    /// at its default: OrderId 0, Payments and CreatedBy null.
    /// </summary>
    public class SplitPaymentRequest : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.SplitPaymentResponse>
    {
        public long OrderId { get; set; }
        public Common.Model.RestaurantOrderPaymentModel[] Payments { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// Lines carries full line models, so each entry brings its own Id alongside ItemId and
    /// Quantity.
    /// </summary>
    public class PrintRestaurantOrderRectificationRequest : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.PrintRestaurantOrderRectificationResponse>
    {
        public long OrderId { get; set; }
        public Common.Model.RestaurantOrderLineModel[] Lines { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// Carries an array of lines for one order. The lines Program builds set only ItemId and
    /// Quantity, so each Id is left at 0.
    /// </summary>
    public class SyncRestaurantOrderLinesRequest : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.SyncRestaurantOrderLinesResponse>
    {
        public long OrderId { get; set; }
        public Common.Model.RestaurantOrderLineModel[] Lines { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// Holds only the order and the author; the request itself names no lines.
    /// </summary>
    public class SendRestaurantOrderToKitchenRequest : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.SendRestaurantOrderToKitchenResponse>
    {
        public long OrderId { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// RowIds picks lines by Id. The array is kept as passed, and the constructor accepts null.
    /// </summary>
    public class ReprintRestaurantOrderRequest(long orderId, long[] rowIds, string createdBy) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.ReprintRestaurantOrderResponse>
    {
        public long OrderId { get; } = orderId;
        public long[] RowIds { get; } = rowIds;
        public string CreatedBy { get; } = createdBy;
    }

    /// <summary>
    /// The filter's nullable OrderId is the only criterion that any filter type here carries.
    /// </summary>
    public class GetRestaurantOrderPaymentsRequest(Common.Model.Filter.RestaurantOrderPaymentsFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantOrderPaymentsResponse>
    {
        public Common.Model.Filter.RestaurantOrderPaymentsFilter Filter { get; } = filter;
    }

    #endregion

    #region Restaurant Waiter Devices

    /// <summary>
    /// Waiter, kitchen and table devices repeat the printer requests one for one, each with its own
    /// model and filter types.
    /// </summary>
    public class GetRestaurantWaiterDevicesRequest(Common.Model.Filter.RestaurantWaiterDevicesFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantWaiterDevicesResponse>
    {
        public Common.Model.Filter.RestaurantWaiterDevicesFilter Filter { get; } = filter;
    }

    public class GetRestaurantWaiterDeviceRequest(long id) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantWaiterDeviceResponse>
    {
        public long Id { get; } = id;
    }

    public class GetRestaurantWaiterDevicesCountRequest(Common.Model.Filter.RestaurantWaiterDevicesFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantWaiterDevicesCountResponse>
    {
        public Common.Model.Filter.RestaurantWaiterDevicesFilter Filter { get; } = filter;
    }

    public class AddOrUpdateRestaurantWaiterDeviceRequest(Common.Model.RestaurantWaiterDeviceModel restaurantWaiterDeviceModel) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantWaiterDeviceResponse>
    {
        public Common.Model.RestaurantWaiterDeviceModel RestaurantWaiterDeviceModel { get; } = restaurantWaiterDeviceModel;
    }

    public class DeleteRestaurantWaiterDevicesRequest(Common.Model.RestaurantWaiterDeviceModel[] restaurantWaiterDeviceModels) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.DeleteRestaurantWaiterDevicesResponse>
    {
        public Common.Model.RestaurantWaiterDeviceModel[] RestaurantWaiterDeviceModels { get; } = restaurantWaiterDeviceModels;
    }

    #endregion

    #region Restaurant Kitchen Devices

    public class GetRestaurantKitchenDevicesRequest(Common.Model.Filter.RestaurantKitchenDevicesFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantKitchenDevicesResponse>
    {
        public Common.Model.Filter.RestaurantKitchenDevicesFilter Filter { get; } = filter;
    }

    public class GetRestaurantKitchenDeviceRequest(long id) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantKitchenDeviceResponse>
    {
        public long Id { get; } = id;
    }

    public class GetRestaurantKitchenDevicesCountRequest(Common.Model.Filter.RestaurantKitchenDevicesFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantKitchenDevicesCountResponse>
    {
        public Common.Model.Filter.RestaurantKitchenDevicesFilter Filter { get; } = filter;
    }

    public class AddOrUpdateRestaurantKitchenDeviceRequest(Common.Model.RestaurantKitchenDeviceModel restaurantKitchenDeviceModel) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantKitchenDeviceResponse>
    {
        public Common.Model.RestaurantKitchenDeviceModel RestaurantKitchenDeviceModel { get; } = restaurantKitchenDeviceModel;
    }

    public class DeleteRestaurantKitchenDevicesRequest(Common.Model.RestaurantKitchenDeviceModel[] restaurantKitchenDeviceModels) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.DeleteRestaurantKitchenDevicesResponse>
    {
        public Common.Model.RestaurantKitchenDeviceModel[] RestaurantKitchenDeviceModels { get; } = restaurantKitchenDeviceModels;
    }

    #endregion

    #region Restaurant Table Devices

    public class GetRestaurantTableDevicesRequest(Common.Model.Filter.RestaurantTableDevicesFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantTableDevicesResponse>
    {
        public Common.Model.Filter.RestaurantTableDevicesFilter Filter { get; } = filter;
    }

    public class GetRestaurantTableDeviceRequest(long id) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantTableDeviceResponse>
    {
        public long Id { get; } = id;
    }

    public class GetRestaurantTableDevicesCountRequest(Common.Model.Filter.RestaurantTableDevicesFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantTableDevicesCountResponse>
    {
        public Common.Model.Filter.RestaurantTableDevicesFilter Filter { get; } = filter;
    }

    public class AddOrUpdateRestaurantTableDeviceRequest(Common.Model.RestaurantTableDeviceModel restaurantTableDeviceModel) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantTableDeviceResponse>
    {
        public Common.Model.RestaurantTableDeviceModel RestaurantTableDeviceModel { get; } = restaurantTableDeviceModel;
    }

    public class DeleteRestaurantTableDevicesRequest(Common.Model.RestaurantTableDeviceModel[] restaurantTableDeviceModels) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.DeleteRestaurantTableDevicesResponse>
    {
        public Common.Model.RestaurantTableDeviceModel[] RestaurantTableDeviceModels { get; } = restaurantTableDeviceModels;
    }

    #endregion

    #region Restaurant Totem Devices

    /// <summary>
    /// Totem devices have only this list request; no by-id, count, add-or-update or delete request
    /// is declared for them.
    /// </summary>
    public class GetRestaurantTotemDevicesRequest(Common.Model.Filter.RestaurantTotemDevicesFilter filter) : ServiceStack.IReturn<Common.Service.ServiceModel.Restaurant.Response.GetRestaurantTotemDevicesResponse>
    {
        public Common.Model.Filter.RestaurantTotemDevicesFilter Filter { get; } = filter;
    }

    #endregion
}
