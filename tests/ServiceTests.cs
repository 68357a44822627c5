namespace Tests
{
    public class ServiceTests
    {
        #region Back End

        // Starts the back-end stand-in on a free loopback port and connects a Service to it.
        private static Client.Services.Service Connect(out Server.BackEnd backEnd)
        {
            // Port 0 makes the OS choose a free port. The listener is stopped once the port number
            // is read, so the back end can bind that same port.
            var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            port.Start();
            var url = $"http://127.0.0.1:{((System.Net.IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            // TotemDevices adds no totems, yet it expects two names, so those names must come from
            // how the back end is built here.
            backEnd = new Server.BackEnd("totems.json");
            backEnd.Start(url);
            // The tests expect this back end to start empty: Printers, for example, asserts a
            // count of exactly 2 after adding two printers.
            return new Client.Services.Service(url);
        }

        #endregion

        #region Jobs

        [Xunit.Fact]
        public void Printers()
        {
            var service = Connect(out _);
            var kitchen = service.AddOrUpdateRestaurantPrinter(new() { Name = "Kitchen" });
            var bar = service.AddOrUpdateRestaurantPrinter(new() { Name = "Bar" });
            Xunit.Assert.Equal("Bar", service.GetRestaurantPrinter(bar.Id).Name);
            bar.Name = "Terrace";
            // Saving a model that already has an Id updates it rather than adding a new one. The
            // same Id comes back, and the count below stays at 2.
            Xunit.Assert.Equal(bar.Id, service.AddOrUpdateRestaurantPrinter(bar).Id);
            // A null filter lists all printers, in the order they were added, with the renamed
            // printer already under its new name.
            Xunit.Assert.Equal(["Kitchen", "Terrace"], System.Linq.Enumerable.Select(service.GetRestaurantPrinters(null), p => p.Name));
            Xunit.Assert.Equal(2, service.GetRestaurantPrintersCount(null));
            // Deletion takes whole models, not ids.
            Xunit.Assert.True(service.DeleteRestaurantPrinters([kitchen]));
            Xunit.Assert.Equal(1, service.GetRestaurantPrintersCount(null));
        }

        [Xunit.Fact]
        public void Formats()
        {
            var service = Connect(out _);
            var receipt = service.AddOrUpdateRestaurantFormat(new() { Name = "Receipt" });
            Xunit.Assert.Equal("Ticket", service.AddOrUpdateRestaurantFormat(new() { Name = "Ticket" }).Name);
            Xunit.Assert.Equal(["Receipt", "Ticket"], System.Linq.Enumerable.Select(service.GetRestaurantFormats(null), f => f.Name));
            Xunit.Assert.Equal(2, service.GetRestaurantFormatsCount(null));
            Xunit.Assert.True(service.DeleteRestaurantFormats([receipt]));
            // Deleting a format that is already gone reports false instead of throwing.
            Xunit.Assert.False(service.DeleteRestaurantFormats([receipt]));
            Xunit.Assert.Equal(1, service.GetRestaurantFormatsCount(null));
        }

        [Xunit.Fact]
        public void SoldOutItems()
        {
            var service = Connect(out _);
            service.SetRestaurantSoldOutItem(7, 2, false, "ann");
            // The reply lists every sold-out item after this call. It holds items 7 and 9, so its
            // length is 2.
            Xunit.Assert.Equal(2, service.SetRestaurantSoldOutItem(9, null, false).Length);
            // Passing true takes item 9 out again, leaving only item 7. The next assert shows item
            // 7 still has quantity 2 and creator "ann".
            Xunit.Assert.Single(service.SetRestaurantSoldOutItem(9, null, true));
            var item = Xunit.Assert.Single(service.GetRestaurantSoldOutItems());
            Xunit.Assert.Equal((7, 2.0, "ann"), (item.ItemId, item.Quantity, item.CreatedBy));
            // A null item id gives null rather than a list.
            Xunit.Assert.Null(service.SetRestaurantSoldOutItem(null, 1, false));
        }

        [Xunit.Fact]
        public void TableOrder()
        {
            var service = Connect(out _);
            // The opened order comes back wrapped in a response and carries the table id (12) and
            // the covers (4) that were passed in.
            var order = service.OpenRestaurantTableOrder(12, 4, "ann").RestaurantOrderModel;
            Xunit.Assert.Equal((12L, 4), (order.TableId, order.Covers));
            var lines = service.SyncRestaurantOrderLines(new() { OrderId = order.Id, Lines = [new() { ItemId = 7, Quantity = 1 }, new() { ItemId = 9, Quantity = 2 }] }).Lines;
            // The first send covers both new lines. The second send returns none, because lines
            // already sent are not sent again.
            Xunit.Assert.Equal(2, service.SendRestaurantOrderToKitchen(new() { OrderId = order.Id }).Lines.Length);
            Xunit.Assert.Empty(service.SendRestaurantOrderToKitchen(new() { OrderId = order.Id }).Lines);
            // A reprint returns only the line ids that were asked for, here the second line.
            Xunit.Assert.Equal(lines[1].Id, Xunit.Assert.Single(service.ReprintRestaurantOrder(order.Id, [lines[1].Id], "ann").Lines).Id);
            lines[0].Quantity = 3;
            // A rectification returns the changed line with its new quantity, 3.
            Xunit.Assert.Equal(3, Xunit.Assert.Single(service.PrintRestaurantOrderRectification(new() { OrderId = order.Id, Lines = [lines[0]] }).Lines).Quantity);
            var closed = service.CloseRestaurantOrder(order.Id, 5, "ann");
            Xunit.Assert.True(closed.Result && closed.RestaurantOrderModel.Closed);
            Xunit.Assert.Equal(5, closed.RestaurantOrderModel.AdditionalDiscount);
            // Closing an order that is already closed gives Result false with a message instead of
            // throwing.
            var again = service.CloseRestaurantOrder(order.Id, 5, "ann");
            Xunit.Assert.False(again.Result);
            Xunit.Assert.NotNull(again.Message);
        }

        [Xunit.Fact]
        public void SplitPaymentAndOrderPayments()
        {
            var service = Connect(out _);
            var first = service.OpenRestaurantTableOrder(1, 2).RestaurantOrderModel.Id;
            var second = service.OpenRestaurantTableOrder(2, 2).RestaurantOrderModel.Id;
            service.SplitPayment(new() { OrderId = first, Payments = [new() { Amount = 10 }, new() { Amount = 15 }] });
            service.SplitPayment(new() { OrderId = second, Payments = [new() { Amount = 20 }] });
            // Only payments whose OrderId matches are returned, so the second order's payment of
            // 20 is left out. The first order's payments keep the order they were given in.
            var payments = service.GetRestaurantOrderPayments(new() { OrderId = first });
            Xunit.Assert.Equal([10.0, 15.0], System.Linq.Enumerable.Select(payments, p => p.Amount));
            Xunit.Assert.All(payments, p => Xunit.Assert.Equal(first, p.OrderId));
        }

        [Xunit.Fact]
        public void WaiterDevices()
        {
            var service = Connect(out _);
            // Device add-or-update returns a response that wraps the model, unlike printers and
            // formats, which return the model itself.
            var anna = service.AddOrUpdateRestaurantWaiterDevice(new() { Name = "Anna" }).RestaurantWaiterDeviceModel;
            var ben = service.AddOrUpdateRestaurantWaiterDevice(new() { Name = "Ben" }).RestaurantWaiterDeviceModel;
            Xunit.Assert.Equal("Ben", service.GetRestaurantWaiterDevice(ben.Id).Name);
            Xunit.Assert.Equal(["Anna", "Ben"], System.Linq.Enumerable.Select(service.GetRestaurantWaiterDevices(null), d => d.Name));
            Xunit.Assert.Equal(2, service.GetRestaurantWaiterDevicesCount(null));
            Xunit.Assert.True(service.DeleteRestaurantWaiterDevices([anna]));
        }

        [Xunit.Fact]
        public void KitchenDevices()
        {
            var service = Connect(out _);
            var grill = service.AddOrUpdateRestaurantKitchenDevice(new() { Name = "Grill" }).RestaurantKitchenDeviceModel;
            var pizza = service.AddOrUpdateRestaurantKitchenDevice(new() { Name = "Pizza" }).RestaurantKitchenDeviceModel;
            Xunit.Assert.Equal("Pizza", service.GetRestaurantKitchenDevice(pizza.Id).Name);
            Xunit.Assert.Equal(["Grill", "Pizza"], System.Linq.Enumerable.Select(service.GetRestaurantKitchenDevices(null), d => d.Name));
            Xunit.Assert.Equal(2, service.GetRestaurantKitchenDevicesCount(null));
            Xunit.Assert.True(service.DeleteRestaurantKitchenDevices([grill]));
        }

        [Xunit.Fact]
        public void TableDevices()
        {
            var service = Connect(out _);
            var hall = service.AddOrUpdateRestaurantTableDevice(new() { Name = "Hall" }).RestaurantTableDeviceModel;
            var patio = service.AddOrUpdateRestaurantTableDevice(new() { Name = "Patio" }).RestaurantTableDeviceModel;
            Xunit.Assert.Equal("Patio", service.GetRestaurantTableDevice(patio.Id).Name);
            Xunit.Assert.Equal(["Hall", "Patio"], System.Linq.Enumerable.Select(service.GetRestaurantTableDevices(null), d => d.Name));
            Xunit.Assert.Equal(2, service.GetRestaurantTableDevicesCount(null));
            Xunit.Assert.True(service.DeleteRestaurantTableDevices([hall]));
        }

        [Xunit.Fact]
        public void TotemDevices()
        {
            var service = Connect(out _);
            // Totem devices have no add method here, so the list is whatever the back end starts
            // with.
            Xunit.Assert.Equal(["Entrance totem", "Terrace totem"], System.Linq.Enumerable.Select(service.GetRestaurantTotemDevices(null), d => d.Name));
        }

        #endregion

        #region Failure Rules

        [Xunit.Fact]
        public void FailedCalls()
        {
            var service = Connect(out var backEnd);
            // Once the back end is stopped, every call below fails at the transport level. None of
            // them may throw.
            backEnd.Stop();
            // A failed list call gives null for printers, but an empty list for formats and
            // sold-out items, as the next asserts show.
            Xunit.Assert.Null(service.GetRestaurantPrinters(null));
            Xunit.Assert.Null(service.GetRestaurantWaiterDevice(1));
            // A failed count gives 0, and a failed delete gives false.
            Xunit.Assert.Equal(0, service.GetRestaurantKitchenDevicesCount(null));
            Xunit.Assert.False(service.DeleteRestaurantTableDevices([new()]));
            Xunit.Assert.Empty(service.GetRestaurantFormats(null));
            Xunit.Assert.Empty(service.GetRestaurantSoldOutItems());
            Xunit.Assert.Null(service.SetRestaurantSoldOutItem(1, 1, false));
            Xunit.Assert.Null(service.OpenRestaurantTableOrder(1, 1));
            // All four calls return a ResponseBase, which lets a single pair of asserts check both
            // Result and Message for each of them.
            Common.Service.ServiceModel.ResponseBase[] responses =
            [
                service.CloseRestaurantOrder(1, 0),
                service.AddOrUpdateRestaurantWaiterDevice(new()),
                service.AddOrUpdateRestaurantKitchenDevice(new()),
                service.AddOrUpdateRestaurantTableDevice(new()),
            ];
            Xunit.Assert.All(responses, r => Xunit.Assert.False(r.Result));
            Xunit.Assert.All(responses, r => Xunit.Assert.False(string.IsNullOrEmpty(r.Message)));
        }

        #endregion
    }
}
