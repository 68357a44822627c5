/*
 * Response DTOs, one per request type, all deriving from ResponseBase so each carries Result and
 * Message next to its payload. Lists come back as arrays, single lookups and most saves as one
 * model, and counts as int. Delete responses carry nothing of their own. Four of them also take an
 * exception in a constructor, which passes it on to ResponseBase.
 */
namespace Common.Service.ServiceModel.Restaurant.Response
{
    #region Restaurant Printers

    public class GetRestaurantPrintersResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// Array properties start null on a new response and stay null unless filled, so callers
        /// that index or count them should allow for null.
        /// </summary>
        public Common.Model.RestaurantPrinterModel[] RestaurantPrinterModels { get; set; }
    }

    public class GetRestaurantPrinterResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantPrinterModel RestaurantPrinterModel { get; set; }
    }

    public class GetRestaurantPrintersCountResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// Defaults to 0, so an unset count reads the same as a count of zero.
        /// </summary>
        public int Count { get; set; }
    }

    public class AddOrUpdateRestaurantPrinterResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantPrinterModel RestaurantPrinterModel { get; set; }
    }

    /// <summary>
    /// Has no payload; success or failure shows only in the inherited Result and Message.
    /// </summary>
    public class DeleteRestaurantPrintersResponse : Common.Service.ServiceModel.ResponseBase
    {
    }

    #endregion

    #region Restaurant Formats

    public class GetRestaurantFormatsResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantFormatModel[] Formats { get; set; }
    }

    public class GetRestaurantFormatsCountResponse : Common.Service.ServiceModel.ResponseBase
    {
        public int Count { get; set; }
    }

    public class AddOrUpdateRestaurantFormatResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// Returns an array of formats rather than one model, unlike the printer and device
        /// add-or-update responses; a caller saving one format reads it from this array.
        /// </summary>
        public Common.Model.RestaurantFormatModel[] Formats { get; set; }
    }

    public class DeleteRestaurantFormatsResponse : Common.Service.ServiceModel.ResponseBase
    {
    }

    #endregion

    #region Restaurant Sold Out Items

    public class GetRestaurantSoldOutItemsResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantSoldOutItemModel[] SoldOutItems { get; set; }
    }

    public class SetRestaurantSoldOutItemResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// Carries an array, not the one item that was set; Program prints the ItemId of each
        /// entry.
        /// </summary>
        public Common.Model.RestaurantSoldOutItemModel[] SoldOutItems { get; set; }
    }

    #endregion

    #region Restaurant Order Operations

    public class OpenRestaurantTableOrderResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// The opened order's model. Its Id is what Program passes to every later order request.
        /// </summary>
        public Common.Model.RestaurantOrderModel RestaurantOrderModel { get; set; }
    }

    public class CloseRestaurantOrderResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// Declaring the exception constructor removes C#'s implicit parameterless one. This empty
        /// constructor keeps new CloseRestaurantOrderResponse() and object initializers working.
        /// </summary>
        public CloseRestaurantOrderResponse()
        {
        }

        /// <summary>
        /// Passes the exception to ResponseBase, which sets Result false and Message to ex.Message;
        /// RestaurantOrderModel stays null.
        /// </summary>
        public CloseRestaurantOrderResponse(System.Exception ex) : base(ex)
        {
        }

        public Common.Model.RestaurantOrderModel RestaurantOrderModel { get; set; }
    }

    public class SplitPaymentResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantOrderPaymentModel[] RestaurantOrderPaymentModels { get; set; }
    }

    /// <summary>
    /// Rectification, sync, kitchen send and reprint all answer with a bare Lines array of line
    /// models.
    /// </summary>
    public class PrintRestaurantOrderRectificationResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantOrderLineModel[] Lines { get; set; }
    }

    public class SyncRestaurantOrderLinesResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantOrderLineModel[] Lines { get; set; }
    }

    public class SendRestaurantOrderToKitchenResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantOrderLineModel[] Lines { get; set; }
    }

    public class ReprintRestaurantOrderResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantOrderLineModel[] Lines { get; set; }
    }

    public class GetRestaurantOrderPaymentsResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantOrderPaymentModel[] RestaurantOrderPaymentModels { get; set; }
    }

    #endregion

    #region Restaurant Waiter Devices

    public class GetRestaurantWaiterDevicesResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantWaiterDeviceModel[] RestaurantWaiterDeviceModels { get; set; }
    }

    public class GetRestaurantWaiterDeviceResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantWaiterDeviceModel RestaurantWaiterDeviceModel { get; set; }
    }

    public class GetRestaurantWaiterDevicesCountResponse : Common.Service.ServiceModel.ResponseBase
    {
        public int Count { get; set; }
    }

    public class AddOrUpdateRestaurantWaiterDeviceResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// The same pair of constructors as CloseRestaurantOrderResponse: the empty one keeps
        /// default construction available beside the exception overload.
        /// </summary>
        public AddOrUpdateRestaurantWaiterDeviceResponse()
        {
        }

        public AddOrUpdateRestaurantWaiterDeviceResponse(System.Exception ex) : base(ex)
        {
        }

        public Common.Model.RestaurantWaiterDeviceModel RestaurantWaiterDeviceModel { get; set; }
    }

    public class DeleteRestaurantWaiterDevicesResponse : Common.Service.ServiceModel.ResponseBase
    {
    }

    #endregion

    #region Restaurant Kitchen Devices

    public class GetRestaurantKitchenDevicesResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantKitchenDeviceModel[] RestaurantKitchenDeviceModels { get; set; }
    }

    public class GetRestaurantKitchenDeviceResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantKitchenDeviceModel RestaurantKitchenDeviceModel { get; set; }
    }

    public class GetRestaurantKitchenDevicesCountResponse : Common.Service.ServiceModel.ResponseBase
    {
        public int Count { get; set; }
    }

    public class AddOrUpdateRestaurantKitchenDeviceResponse : Common.Service.ServiceModel.ResponseBase
    {
        public AddOrUpdateRestaurantKitchenDeviceResponse()
        {
        }

        public AddOrUpdateRestaurantKitchenDeviceResponse(System.Exception ex) : base(ex)
        {
        }

        public Common.Model.RestaurantKitchenDeviceModel RestaurantKitchenDeviceModel { get; set; }
    }

    public class DeleteRestaurantKitchenDevicesResponse : Common.Service.ServiceModel.ResponseBase
    {
    }

    #endregion

    #region Restaurant Table Devices

    public class GetRestaurantTableDevicesResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantTableDeviceModel[] RestaurantTableDeviceModels { get; set; }
    }

    public class GetRestaurantTableDeviceResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantTableDeviceModel RestaurantTableDeviceModel { get; set; }
    }

    public class GetRestaurantTableDevicesCountResponse : Common.Service.ServiceModel.ResponseBase
    {
        public int Count { get; set; }
    }

    public class AddOrUpdateRestaurantTableDeviceResponse : Common.Service.ServiceModel.ResponseBase
    {
        /// <summary>
        /// As with the waiter and kitchen device responses, this empty constructor is needed only
        /// because an exception constructor is declared beside it.
        /// </summary>
        public AddOrUpdateRestaurantTableDeviceResponse()
        {
        }

        public AddOrUpdateRestaurantTableDeviceResponse(System.Exception ex) : base(ex)
        {
        }

        public Common.Model.RestaurantTableDeviceModel RestaurantTableDeviceModel { get; set; }
    }

    public class DeleteRestaurantTableDevicesResponse : Common.Service.ServiceModel.ResponseBase
    {
    }

    #endregion

    #region Restaurant Totem Devices

    /// <summary>
    /// The only response for totem devices: an array of them, null until set.
    /// </summary>
    public class GetRestaurantTotemDevicesResponse : Common.Service.ServiceModel.ResponseBase
    {
        public Common.Model.RestaurantTotemDeviceModel[] RestaurantTotemDeviceModels { get; set; }
    }

    #endregion
}
