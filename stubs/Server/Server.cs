// Stand-in for the restaurant back end, a server that can't be had here. It makes an RSA key at start, serves its
// public key on GET /publickey, decrypts each message of the ServiceStack stand-in, runs it against in-memory tables
// and answers encrypted. A kitchen printer is a device: "printing" writes one ticket line to standard output.
using System.Linq;

namespace Server
{
    public class BackEnd
    {
        #region Hosting

        private readonly System.Net.HttpListener _listener = new System.Net.HttpListener();
        private readonly System.Security.Cryptography.RSA _rsa = System.Security.Cryptography.RSA.Create(2048);
        private volatile bool _stopped;

        public static void Main(string[] args)
        {
            new BackEnd(args.Length > 1 ? args[1] : null).Start(args[0]);
            System.Console.WriteLine("Listening on " + args[0]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public BackEnd(string totemsPath)
        {
            if (totemsPath != null)
                _totems = System.Text.Json.JsonSerializer.Deserialize<Common.Model.RestaurantTotemDeviceModel[]>(System.IO.File.ReadAllText(totemsPath));
        }

        public void Start(string url)
        {
            _listener.Prefixes.Add(url.TrimEnd('/') + "/");
            _listener.Start();
            new System.Threading.Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _stopped = true;
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                System.Net.HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (System.Exception) when (_stopped)
                {
                    return;
                }
                Respond(context);
            }
        }

        private void Respond(System.Net.HttpListenerContext context)
        {
            byte[] reply = [];
            try
            {
                if (context.Request.Url.AbsolutePath == "/publickey")
                    reply = System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(_rsa.ExportSubjectPublicKeyInfoPem());
                else if (context.Request.Url.AbsolutePath == "/encryptedmessage")
                {
                    var envelope = System.Text.Json.JsonSerializer.Deserialize<Envelope>(context.Request.InputStream);
                    using var aes = System.Security.Cryptography.Aes.Create();
                    aes.Key = _rsa.Decrypt(System.Convert.FromBase64String(envelope.EncryptedSymmetricKey), System.Security.Cryptography.RSAEncryptionPadding.OaepSHA256);
                    var body = System.Convert.FromBase64String(envelope.EncryptedBody);
                    var response = Run(System.Text.Json.JsonSerializer.Deserialize<Message>(aes.DecryptCbc(body[16..], body[..16])));
                    reply = [.. aes.IV, .. aes.EncryptCbc(System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(response, response.GetType()), aes.IV)];
                }
                else
                    context.Response.StatusCode = 404;
            }
            catch (System.Exception ex)
            {
                context.Response.StatusCode = 500;
                reply = System.Text.Encoding.UTF8.GetBytes(ex.Message);
            }
            context.Response.OutputStream.Write(reply);
            context.Response.Close();
        }

        // Each request gets a new response of the type it returns; a handler fills it, and an InvalidOperationException
        // turns it into Result false with the exception's message.
        private Common.Service.ServiceModel.ResponseBase Run(Message message)
        {
            var type = typeof(Common.Service.ServiceModel.ResponseBase).Assembly.GetType(message.Type, true);
            var request = System.Text.Json.JsonSerializer.Deserialize(message.Body, type);
            var response = (Common.Service.ServiceModel.ResponseBase)System.Activator.CreateInstance(type.GetInterfaces().Single().GetGenericArguments()[0]);
            var handler = GetType().GetMethod(nameof(Any), [type, response.GetType()]);
            try
            {
                if (handler == null)
                    Crud(request, response);
                else
                    handler.Invoke(this, [request, response]);
                response.Result = true;
            }
            catch (System.Exception ex) when ((ex.InnerException ?? ex) is System.InvalidOperationException failure)
            {
                response.Message = failure.Message;
            }
            return response;
        }

        private record Envelope(string EncryptedSymmetricKey, string EncryptedBody);

        private record Message(string Verb, string Type, System.Text.Json.JsonElement Body);

        #endregion

        #region Printers, Formats and Devices

        // These five tables share their rules. The request's name tells the table and the rule, its one property brings
        // the filter, the id or the models, and the response's own property takes the answer.
        private readonly Table[] _tables =
        [
            new Table("Printer", typeof(Common.Model.RestaurantPrinterModel)),
            new Table("Format", typeof(Common.Model.RestaurantFormatModel)),
            new Table("WaiterDevice", typeof(Common.Model.RestaurantWaiterDeviceModel)),
            new Table("KitchenDevice", typeof(Common.Model.RestaurantKitchenDeviceModel)),
            new Table("TableDevice", typeof(Common.Model.RestaurantTableDeviceModel)),
        ];

        private void Crud(object request, Common.Service.ServiceModel.ResponseBase response)
        {
            var name = request.GetType().Name;
            var table = _tables.Single(t => name.Contains(t.Name));
            var input = request.GetType().GetProperties().Single().GetValue(request);
            var output = response.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly).SingleOrDefault();
            if (name.StartsWith("Delete"))
            {
                if (!table.Delete((System.Collections.IEnumerable)input))
                    throw new System.InvalidOperationException("Not every one of them exists.");
            }
            else if (name.StartsWith("AddOrUpdate"))
                output.SetValue(response, output.PropertyType.IsArray ? table.ToArray([table.Save(input)]) : table.Save(input));
            else if (name.EndsWith("CountRequest"))
                output.SetValue(response, table.Rows.Count);
            else if (input is long id)
                output.SetValue(response, table.Rows.TryGetValue(id, out var row) ? row : null);
            else
                output.SetValue(response, table.ToArray(table.Rows.Values));
        }

        private class Table(string name, System.Type model)
        {
            private readonly System.Reflection.PropertyInfo _id = model.GetProperty("Id");
            private long _lastId;

            public string Name => name;

            public System.Collections.Generic.SortedDictionary<long, object> Rows { get; } = new System.Collections.Generic.SortedDictionary<long, object>();

            public System.Array ToArray(System.Collections.Generic.IEnumerable<object> models)
            {
                var items = models.ToArray();
                var array = System.Array.CreateInstance(model, items.Length);
                items.CopyTo(array, 0);
                return array;
            }

            public object Save(object row)
            {
                var id = (long)_id.GetValue(row);
                if (id == 0)
                    _id.SetValue(row, id = _lastId + 1);
                _lastId = System.Math.Max(_lastId, id);
                Rows[id] = row;
                return row;
            }

            public bool Delete(System.Collections.IEnumerable rows) =>
                rows.Cast<object>().Aggregate(true, (all, row) => Rows.Remove((long)_id.GetValue(row)) && all);
        }

        #endregion

        #region Restaurant Sold Out Items

        private readonly System.Collections.Generic.SortedDictionary<long, Common.Model.RestaurantSoldOutItemModel> _soldOut = new System.Collections.Generic.SortedDictionary<long, Common.Model.RestaurantSoldOutItemModel>();

        public void Any(Common.Service.ServiceModel.Restaurant.Request.GetRestaurantSoldOutItemsRequest request, Common.Service.ServiceModel.Restaurant.Response.GetRestaurantSoldOutItemsResponse response)
        {
            response.SoldOutItems = _soldOut.Values.ToArray();
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.SetRestaurantSoldOutItemRequest request, Common.Service.ServiceModel.Restaurant.Response.SetRestaurantSoldOutItemResponse response)
        {
            if (request.ItemId == null)
                throw new System.InvalidOperationException("An item id is required.");
            if (request.Available)
                _soldOut.Remove(request.ItemId.Value);
            else
                _soldOut[request.ItemId.Value] = new Common.Model.RestaurantSoldOutItemModel { ItemId = request.ItemId.Value, Quantity = request.Quantity, CreatedBy = request.CreatedBy };
            response.SoldOutItems = _soldOut.Values.ToArray();
        }

        #endregion

        #region Restaurant Order Operations

        private readonly System.Collections.Generic.Dictionary<long, Order> _orders = new System.Collections.Generic.Dictionary<long, Order>();
        private readonly System.Collections.Generic.List<Common.Model.RestaurantOrderPaymentModel> _payments = new System.Collections.Generic.List<Common.Model.RestaurantOrderPaymentModel>();
        private long _lastId;

        private class Order
        {
            public Common.Model.RestaurantOrderModel Model;
            public Common.Model.RestaurantOrderLineModel[] Lines = [];
            public readonly System.Collections.Generic.HashSet<long> Sent = new System.Collections.Generic.HashSet<long>();
        }

        private Order OpenOrder(long id)
        {
            if (_orders.TryGetValue(id, out var order) && !order.Model.Closed)
                return order;
            throw new System.InvalidOperationException($"Order {id} is unknown or closed.");
        }

        private static Common.Model.RestaurantOrderLineModel[] Print(string ticket, long orderId, Common.Model.RestaurantOrderLineModel[] lines)
        {
            foreach (var line in lines)
                System.Console.WriteLine($"{ticket} order {orderId}: line {line.Id}, item {line.ItemId} x {line.Quantity}");
            return lines;
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.OpenRestaurantTableOrderRequest request, Common.Service.ServiceModel.Restaurant.Response.OpenRestaurantTableOrderResponse response)
        {
            response.RestaurantOrderModel = new Common.Model.RestaurantOrderModel { Id = ++_lastId, TableId = request.TableId, Covers = request.Covers, CreatedBy = request.CreatedBy };
            _orders[_lastId] = new Order { Model = response.RestaurantOrderModel };
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.CloseRestaurantOrderRequest request, Common.Service.ServiceModel.Restaurant.Response.CloseRestaurantOrderResponse response)
        {
            var order = OpenOrder(request.OrderId).Model;
            order.AdditionalDiscount = request.AdditionalDiscount;
            order.Closed = true;
            response.RestaurantOrderModel = order;
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.SplitPaymentRequest request, Common.Service.ServiceModel.Restaurant.Response.SplitPaymentResponse response)
        {
            OpenOrder(request.OrderId);
            response.RestaurantOrderPaymentModels = request.Payments.Select(p => new Common.Model.RestaurantOrderPaymentModel { Id = ++_lastId, OrderId = request.OrderId, Amount = p.Amount }).ToArray();
            _payments.AddRange(response.RestaurantOrderPaymentModels);
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.SyncRestaurantOrderLinesRequest request, Common.Service.ServiceModel.Restaurant.Response.SyncRestaurantOrderLinesResponse response)
        {
            var order = OpenOrder(request.OrderId);
            response.Lines = order.Lines = request.Lines.Select(l => new Common.Model.RestaurantOrderLineModel { Id = ++_lastId, ItemId = l.ItemId, Quantity = l.Quantity }).ToArray();
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.SendRestaurantOrderToKitchenRequest request, Common.Service.ServiceModel.Restaurant.Response.SendRestaurantOrderToKitchenResponse response)
        {
            var order = OpenOrder(request.OrderId);
            response.Lines = Print("KITCHEN", request.OrderId, order.Lines.Where(l => !order.Sent.Contains(l.Id)).ToArray());
            order.Sent.UnionWith(response.Lines.Select(l => l.Id));
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.ReprintRestaurantOrderRequest request, Common.Service.ServiceModel.Restaurant.Response.ReprintRestaurantOrderResponse response)
        {
            var order = OpenOrder(request.OrderId);
            response.Lines = Print("REPRINT", request.OrderId, order.Lines.Where(l => order.Sent.Contains(l.Id) && request.RowIds.Contains(l.Id)).ToArray());
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.PrintRestaurantOrderRectificationRequest request, Common.Service.ServiceModel.Restaurant.Response.PrintRestaurantOrderRectificationResponse response)
        {
            var order = OpenOrder(request.OrderId);
            foreach (var line in request.Lines)
                foreach (var stored in order.Lines.Where(l => l.Id == line.Id))
                    stored.Quantity = line.Quantity;
            response.Lines = Print("RECTIFICATION", request.OrderId, request.Lines);
        }

        public void Any(Common.Service.ServiceModel.Restaurant.Request.GetRestaurantOrderPaymentsRequest request, Common.Service.ServiceModel.Restaurant.Response.GetRestaurantOrderPaymentsResponse response)
        {
            response.RestaurantOrderPaymentModels = _payments.Where(p => request.Filter?.OrderId == null || p.OrderId == request.Filter.OrderId).ToArray();
        }

        #endregion

        #region Restaurant Totem Devices

        private readonly Common.Model.RestaurantTotemDeviceModel[] _totems = [];

        public void Any(Common.Service.ServiceModel.Restaurant.Request.GetRestaurantTotemDevicesRequest request, Common.Service.ServiceModel.Restaurant.Response.GetRestaurantTotemDevicesResponse response)
        {
            response.RestaurantTotemDeviceModels = _totems;
        }

        #endregion
    }
}
