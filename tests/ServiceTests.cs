namespace Tests
{
    public class ServiceTests
    {
        #region Back End

        // Starts the back-end stand-in on a free loopback port and connects a Service to it.
        private static Client.Services.Service Connect(out Server.BackEnd backEnd)
        {
            var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            port.Start();
            var url = $"http://127.0.0.1:{((System.Net.IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            backEnd = new Server.BackEnd("totems.json");
            backEnd.Start(url);
            return new Client.Services.Service(url);
        }

        #endregion

        #region Jobs

        [Xunit.Fact]
        public void Printers()
        {
            var service = Connect(out _);
            var kitchen = service.AddOrUpdateRestaurantPrinter(new Common.Model.RestaurantPrinterModel { Name = "Kitchen" });
            var bar = service.AddOrUpdateRestaurantPrinter(new Common.Model.RestaurantPrinterModel { Name = "Bar" });
            Xunit.Assert.Equal("Bar", service.GetRestaurantPrinter(bar.Id).Name);
            bar.Name = "Terrace";
            Xunit.Assert.Equal(bar.Id, service.AddOrUpdateRestaurantPrinter(bar).Id);
            Xunit.Assert.Equal(["Kitchen", "Terrace"], System.Linq.Enumerable.Select(service.GetRestaurantPrinters(null), p => p.Name));
            Xunit.Assert.Equal(2, service.GetRestaurantPrintersCount(null));
            Xunit.Assert.True(service.DeleteRestaurantPrinters([kitchen]));
            Xunit.Assert.Equal(1, service.GetRestaurantPrintersCount(null));
        }

        #endregion
    }
}
