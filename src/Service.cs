/*
 * Wraps restaurant server calls. Each method builds a request from its arguments, or takes one
 * built by the caller, and sends it through _service.EncryptedClient. It then hands back a model,
 * an array, a count, a flag or the whole response. Every method catches any exception, logs it
 * through Common.Helper.Logger and returns a fallback, so callers see null, zero, false, an empty
 * array or an error response instead of a thrown exception. The format and sold-out methods check
 * the reply's Result flag before reading it; the printer, payment and device readers take fields
 * straight from the reply. The System.Linq import supplies FirstOrDefault for
 * AddOrUpdateRestaurantFormat.
 */
using System.Linq;

namespace Client.Services
{
    public partial class Service
    {
        #region Restaurant Printers

        /// <summary>
        /// Lấy danh sách Restaurant Printers
        /// </summary>
        public Common.Model.RestaurantPrinterModel[] GetRestaurantPrinters(Common.Model.Filter.RestaurantPrintersFilter filter)
        {
            // Any exception from building the request, sending it or reading the reply lands in
            // the catch below, so these failures reach the caller as a null return.
            try
            {
                // The reply type follows from the request type passed to Post, which is how each
                // method gets a strongly typed response without casts.
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantPrintersRequest(filter));
                // The array is passed on without a Result check. If Post hands back null, this
                // member read throws, and the catch turns that into null as well.
                return response.RestaurantPrinterModels;
            }
            catch (System.Exception ex)
            {
                // Callers get null both when the call fails and when the reply carries no array,
                // so they must null-check before iterating.
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Lấy Restaurant Printer theo Id
        /// </summary>
        public Common.Model.RestaurantPrinterModel GetRestaurantPrinter(long id)
        {
            try
            {
                // The single-record lookup goes out as a POST, like the list call.
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantPrinterRequest(id));
                return response.RestaurantPrinterModel;
            }
            catch (System.Exception ex)
            {
                // A failed call and a reply whose model is null both give null, so callers cannot
                // tell a missing printer from an error.
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Lấy số lượng Restaurant Printers
        /// </summary>
        public int GetRestaurantPrintersCount(Common.Model.Filter.RestaurantPrintersFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantPrintersCountRequest(filter));
                // Count is read straight off the reply with no Result check.
                return response.Count;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Zero on failure is the same value as an empty match, so a zero count does not
                // prove the filter matched nothing.
                return 0;
            }
        }

        /// <summary>
        /// Thêm hoặc Cập nhật Restaurant Printer
        /// </summary>
        public Common.Model.RestaurantPrinterModel AddOrUpdateRestaurantPrinter(Common.Model.RestaurantPrinterModel model)
        {
            try
            {
                // One request serves both insert and update. The model from the reply is returned,
                // not the argument, so callers should go on with the return value.
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.AddOrUpdateRestaurantPrinterRequest(model));
                return response.RestaurantPrinterModel;
            }
            catch (System.Exception ex)
            {
                // Null marks an unfinished save; it is also what comes back if the reply's model
                // is null.
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Xóa Restaurant Printers
        /// </summary>
        public bool DeleteRestaurantPrinters(Common.Model.RestaurantPrinterModel[] models)
        {
            try
            {
                // All models travel in one request, so from the client's side the delete is a
                // single call with a single outcome, taken from the reply's Result.
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.DeleteRestaurantPrintersRequest(models));
                return response.Result;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Both a thrown exception and a server-reported failure give false, so callers see
                // one negative outcome for both.
                return false;
            }
        }

        #endregion

        #region Restaurant Formats

        /// <summary>
        /// Lấy danh sách Restaurant Formats
        /// </summary>
        public Common.Model.RestaurantFormatModel[] GetRestaurantFormats(Common.Model.Filter.RestaurantFormatsFilter filter)
        {
            // Unlike the printer readers, this method returns an empty array, not null, on every
            // shown failure path.
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantFormatsRequest(filter));
                // Cases: Result true with Formats [a, b] gives [a, b]. Result true with Formats
                // null gives the empty array through ??. Result false or a null reply also gives
                // the empty array, so callers can iterate without a null check.
                return (response?.Result == true ? response.Formats : null) ?? System.Array.Empty<Common.Model.RestaurantFormatModel>();
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // This is the same empty array as a failed reply, so an empty result may mean no
                // matching formats or a failed call.
                return System.Array.Empty<Common.Model.RestaurantFormatModel>();
            }
        }

        /// <summary>
        /// Lấy số lượng Restaurant Formats
        /// </summary>
        public int GetRestaurantFormatsCount(Common.Model.Filter.RestaurantFormatsFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantFormatsCountRequest(filter));
                // The ?. guard makes a null reply yield 0 instead of throwing, and Result false
                // also gives 0 even if Count holds a value.
                return response?.Result == true ? response.Count : 0;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Zero here cannot be told apart from a filter that matched nothing.
                return 0;
            }
        }

        /// <summary>
        /// Thêm mới hoặc Cập nhật Restaurant Format
        /// </summary>
        public Common.Model.RestaurantFormatModel AddOrUpdateRestaurantFormat(Common.Model.RestaurantFormatModel format)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.AddOrUpdateRestaurantFormatRequest(format));
                // The saved format is the first element of the reply's Formats array. A true
                // Result with a null or empty Formats array still yields null, the same value as a
                // failure.
                return response?.Result == true ? response.Formats?.FirstOrDefault() : null;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception, matching the failed-reply case above.
                return null;
            }
        }

        /// <summary>
        /// Xóa Restaurant Formats
        /// </summary>
        public bool DeleteRestaurantFormats(Common.Model.RestaurantFormatModel[] formats)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.DeleteRestaurantFormatsRequest(formats));
                // Only an explicit true counts as success; a null reply or a false Result both
                // give false.
                return response?.Result == true;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // False here as well, so an exception and a refusal look the same to callers.
                return false;
            }
        }

        #endregion

        #region Restaurant Sold Out Items

        /// <summary>
        /// Lấy danh sách Restaurant Sold Out Items
        /// </summary>
        public Common.Model.RestaurantSoldOutItemModel[] GetRestaurantSoldOutItems()
        {
            try
            {
                // This call uses Get rather than Post and takes no filter, so it returns the full
                // sold-out list in one call.
                var response = _service.EncryptedClient.Get(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantSoldOutItemsRequest());
                // This is the same guard as GetRestaurantFormats: a null reply, a false Result and
                // a null SoldOutItems array all become an empty array.
                return (response?.Result == true ? response.SoldOutItems : null) ?? System.Array.Empty<Common.Model.RestaurantSoldOutItemModel>();
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // The empty-array fallback keeps the no-null rule of this getter.
                return System.Array.Empty<Common.Model.RestaurantSoldOutItemModel>();
            }
        }

        /// <summary>
        /// Set RestaurantSoldOutItem
        /// </summary>
        public Common.Model.RestaurantSoldOutItemModel[] SetRestaurantSoldOutItem(long? itemId, double? quantity, bool available, string createdBy = null)
        {
            try
            {
                // The nullable itemId and quantity go into the request as given, with no check in
                // this method.
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.SetRestaurantSoldOutItemRequest(itemId, quantity, available, createdBy));
                // ?: binds looser than ??, so the empty-array fallback applies only on success.
                // Result true with SoldOutItems null gives an empty array. Result false or a null
                // reply gives null, so a null return marks failure while an empty array does not.
                return response?.Result == true ? response.SoldOutItems ?? System.Array.Empty<Common.Model.RestaurantSoldOutItemModel>() : null;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null here agrees with the failed-reply case, which keeps the null-means-failure
                // rule of this method.
                return null;
            }
        }

        #endregion

        #region Restaurant Order Operations

        /// <summary>
        /// Mở bàn - Tạo RestaurantOrder
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.OpenRestaurantTableOrderResponse OpenRestaurantTableOrder(long tableId, int? covers, string createdBy = null)
        {
            try
            {
                // The whole response object goes back, so the caller reads the outcome from it.
                return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.OpenRestaurantTableOrderRequest(tableId, covers, createdBy));
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null, not an error response, so callers must null-check before reading fields.
                // CloseRestaurantOrder handles this differently by wrapping the exception.
                return null;
            }
        }

        /// <summary>
        /// Đóng bàn - Hoàn thành RestaurantOrder
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.CloseRestaurantOrderResponse CloseRestaurantOrder(long orderId, double additionalDiscount, string createdBy = null)
        {
            try
            {
                // This method does no range check on additionalDiscount.
                return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.CloseRestaurantOrderRequest(orderId, additionalDiscount, createdBy));
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // The exception is wrapped in a CloseRestaurantOrderResponse through its exception
                // constructor, so on this path callers get a non-null reply carrying the error.
                return new Common.Service.ServiceModel.Restaurant.Response.CloseRestaurantOrderResponse(ex);
            }
        }

        /// <summary>
        /// Split Payment Sale Invoice (Thu ngân)
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.SplitPaymentResponse SplitPayment(Common.Service.ServiceModel.Restaurant.Request.SplitPaymentRequest request)
        {
            try
            {
                // The caller builds the request, so this method forwards it and returns the typed
                // reply.
                return _service.EncryptedClient.Post(request);
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception; callers must null-check the reply before reading it.
                return null;
            }
        }

        /// <summary>
        /// Print Restaurant Order Rectification (báo bếp chỉnh sửa)
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.PrintRestaurantOrderRectificationResponse PrintRestaurantOrderRectification(Common.Service.ServiceModel.Restaurant.Request.PrintRestaurantOrderRectificationRequest request)
        {
            try
            {
                // The request is passed through untouched by this method, and the reply is
                // returned whole.
                return _service.EncryptedClient.Post(request);
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // A null return means the call threw; the cause is only in the log.
                return null;
            }
        }

        /// <summary>
        /// Sync Restaurant Order Lines (Waiter ordering)
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.SyncRestaurantOrderLinesResponse SyncRestaurantOrderLines(Common.Service.ServiceModel.Restaurant.Request.SyncRestaurantOrderLinesRequest request)
        {
            try
            {
                // This is a pass-through like SplitPayment; the caller owns the request's
                // contents.
                return _service.EncryptedClient.Post(request);
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception, as with the other pass-through calls.
                return null;
            }
        }

        /// <summary>
        /// Send Restaurant Order to Kitchen
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.SendRestaurantOrderToKitchenResponse SendRestaurantOrderToKitchen(Common.Service.ServiceModel.Restaurant.Request.SendRestaurantOrderToKitchenRequest request)
        {
            try
            {
                // The caller-built request is forwarded unchanged by this method, and the reply is
                // returned whole.
                return _service.EncryptedClient.Post(request);
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null signals that the exception was logged and swallowed here.
                return null;
            }
        }

        /// <summary>
        /// Reprint Restaurant Order (print lại phiếu đã từng in)
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.ReprintRestaurantOrderResponse ReprintRestaurantOrder(long orderId, long[] rowIds, string createdBy)
        {
            try
            {
                // rowIds goes into the request with no check here for null or an empty array.
                return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.ReprintRestaurantOrderRequest(orderId, rowIds, createdBy));
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception; there is no error response for this call.
                return null;
            }
        }

        /// <summary>
        /// Lấy danh sách Restaurant Order Payments
        /// </summary>
        public Common.Model.RestaurantOrderPaymentModel[] GetRestaurantOrderPayments(Common.Model.Filter.RestaurantOrderPaymentsFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantOrderPaymentsRequest(filter));
                // Returned as is; a null reply throws on this read, and the catch turns that into
                // null.
                return response.RestaurantOrderPaymentModels;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null covers both failure and an absent array, so callers must null-check.
                return null;
            }
        }

        #endregion

        #region Restaurant Waiter Devices

        /// <summary>
        /// Lấy danh sách Restaurant Waiter Devices
        /// </summary>
        public Common.Model.RestaurantWaiterDeviceModel[] GetRestaurantWaiterDevices(Common.Model.Filter.RestaurantWaiterDevicesFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantWaiterDevicesRequest(filter));
                // This list read follows the printer pattern: no Result check, and the array is
                // returned as received.
                return response.RestaurantWaiterDeviceModels;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception, so callers must null-check before iterating.
                return null;
            }
        }

        /// <summary>
        /// Lấy Restaurant Waiter Device theo Id
        /// </summary>
        public Common.Model.RestaurantWaiterDeviceModel GetRestaurantWaiterDevice(long id)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantWaiterDeviceRequest(id));
                // A null reply makes this read throw into the catch below.
                return response.RestaurantWaiterDeviceModel;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null means either failure or no device in the reply.
                return null;
            }
        }

        /// <summary>
        /// Lấy số lượng Restaurant Waiter Devices
        /// </summary>
        public int GetRestaurantWaiterDevicesCount(Common.Model.Filter.RestaurantWaiterDevicesFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantWaiterDevicesCountRequest(filter));
                // Count is read without a Result check.
                return response.Count;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Zero is shared by failure and an empty match.
                return 0;
            }
        }

        /// <summary>
        /// Thêm hoặc Cập nhật Restaurant Waiter Device
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantWaiterDeviceResponse AddOrUpdateRestaurantWaiterDevice(Common.Model.RestaurantWaiterDeviceModel model)
        {
            try
            {
                // Unlike the printer upsert, the whole reply is returned, so the caller reads both
                // status and saved model from it.
                return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.AddOrUpdateRestaurantWaiterDeviceRequest(model));
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Failure is reported through the response's exception constructor instead of
                // null, so the return value is non-null on this path.
                return new Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantWaiterDeviceResponse(ex);
            }
        }

        /// <summary>
        /// Xóa Restaurant Waiter Devices
        /// </summary>
        public bool DeleteRestaurantWaiterDevices(Common.Model.RestaurantWaiterDeviceModel[] models)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.DeleteRestaurantWaiterDevicesRequest(models));
                // The bool comes straight from the reply's Result, and all models are sent in one
                // request.
                return response.Result;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // False on exception, the same as a refused delete.
                return false;
            }
        }

        #endregion

        #region Restaurant Kitchen Devices

        /// <summary>
        /// Lấy danh sách Restaurant Kitchen Devices
        /// </summary>
        public Common.Model.RestaurantKitchenDeviceModel[] GetRestaurantKitchenDevices(Common.Model.Filter.RestaurantKitchenDevicesFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantKitchenDevicesRequest(filter));
                // The array is returned as received, with no Result check.
                return response.RestaurantKitchenDeviceModels;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception or when the reply has no array.
                return null;
            }
        }

        /// <summary>
        /// Lấy Restaurant Kitchen Device theo Id
        /// </summary>
        public Common.Model.RestaurantKitchenDeviceModel GetRestaurantKitchenDevice(long id)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantKitchenDeviceRequest(id));
                // A null reply throws here and is caught below.
                return response.RestaurantKitchenDeviceModel;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null covers both failure and no device in the reply.
                return null;
            }
        }

        /// <summary>
        /// Lấy số lượng Restaurant Kitchen Devices
        /// </summary>
        public int GetRestaurantKitchenDevicesCount(Common.Model.Filter.RestaurantKitchenDevicesFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantKitchenDevicesCountRequest(filter));
                // Count is read without a Result check.
                return response.Count;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Zero on failure matches an empty result.
                return 0;
            }
        }

        /// <summary>
        /// Thêm hoặc Cập nhật Restaurant Kitchen Device
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantKitchenDeviceResponse AddOrUpdateRestaurantKitchenDevice(Common.Model.RestaurantKitchenDeviceModel model)
        {
            try
            {
                // The full reply is returned, as for waiter devices.
                return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.AddOrUpdateRestaurantKitchenDeviceRequest(model));
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // The exception is wrapped into the response type, so callers get a non-null error
                // reply instead of null.
                return new Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantKitchenDeviceResponse(ex);
            }
        }

        /// <summary>
        /// Xóa Restaurant Kitchen Devices
        /// </summary>
        public bool DeleteRestaurantKitchenDevices(Common.Model.RestaurantKitchenDeviceModel[] models)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.DeleteRestaurantKitchenDevicesRequest(models));
                // Success is taken from the reply's Result for the whole batch.
                return response.Result;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // False on exception.
                return false;
            }
        }

        #endregion

        #region Restaurant Table Devices

        /// <summary>
        /// Lấy danh sách Restaurant Table Devices
        /// </summary>
        public Common.Model.RestaurantTableDeviceModel[] GetRestaurantTableDevices(Common.Model.Filter.RestaurantTableDevicesFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantTableDevicesRequest(filter));
                // The array is returned as received, with no Result check.
                return response.RestaurantTableDeviceModels;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception or a missing array.
                return null;
            }
        }

        /// <summary>
        /// Lấy Restaurant Table Device theo Id
        /// </summary>
        public Common.Model.RestaurantTableDeviceModel GetRestaurantTableDevice(long id)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantTableDeviceRequest(id));
                // A null reply throws on this read and is caught below.
                return response.RestaurantTableDeviceModel;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null covers both failure and a missing record.
                return null;
            }
        }

        /// <summary>
        /// Lấy số lượng Restaurant Table Devices
        /// </summary>
        public int GetRestaurantTableDevicesCount(Common.Model.Filter.RestaurantTableDevicesFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantTableDevicesCountRequest(filter));
                // Count is read without a Result check.
                return response.Count;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Zero on failure matches an empty result.
                return 0;
            }
        }

        /// <summary>
        /// Thêm hoặc Cập nhật Restaurant Table Device
        /// </summary>
        public Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantTableDeviceResponse AddOrUpdateRestaurantTableDevice(Common.Model.RestaurantTableDeviceModel model)
        {
            try
            {
                // The full reply is returned so the caller can read status and model.
                return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.AddOrUpdateRestaurantTableDeviceRequest(model));
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // The exception is wrapped into a non-null response, as with the other device
                // upserts.
                return new Common.Service.ServiceModel.Restaurant.Response.AddOrUpdateRestaurantTableDeviceResponse(ex);
            }
        }

        /// <summary>
        /// Xóa Restaurant Table Devices
        /// </summary>
        public bool DeleteRestaurantTableDevices(Common.Model.RestaurantTableDeviceModel[] models)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.DeleteRestaurantTableDevicesRequest(models));
                // The reply's Result covers the whole batch.
                return response.Result;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // False on exception.
                return false;
            }
        }

        #endregion

        #region Restaurant Totem Devices

        /// <summary>
        /// Lấy danh sách Restaurant Totem Devices
        /// </summary>
        public Common.Model.RestaurantTotemDeviceModel[] GetRestaurantTotemDevices(Common.Model.Filter.RestaurantTotemDevicesFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Restaurant.Request.GetRestaurantTotemDevicesRequest(filter));
                // This is the only Totem call shown; it follows the device list pattern, with no
                // Result check and the array returned as received.
                return response.RestaurantTotemDeviceModels;
            }
            catch (System.Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Null on exception, so callers must null-check before iterating.
                return null;
            }
        }

        #endregion
    }
}
