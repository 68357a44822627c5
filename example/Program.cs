/*
 * Runs one pass through the restaurant client against the base URL given as the first command-line
 * argument. In order, it adds a printer, lists printers, marks item 42 sold out and opens an
 * order. It then syncs the order's lines, sends them to the kitchen, splits and lists its payments
 * and closes it, printing each result. Every order call after the opening one reuses the Id that
 * OpenRestaurantTableOrder returned.
 */
using System.Linq;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // args[0] is read without a check, so running with no arguments throws
            // IndexOutOfRangeException. Building the Service already contacts the server to fetch
            // its public key.
            var service = new Client.Services.Service(args[0]);
            var printer = service.AddOrUpdateRestaurantPrinter(new() { Name = "Kitchen" });
            System.Console.WriteLine($"Added printer {printer.Id}: {printer.Name}");
            System.Console.WriteLine("Printers: " + string.Join(", ", service.GetRestaurantPrinters(null).Select(p => p.Name)));
            System.Console.WriteLine("Sold out items: " + string.Join(", ", service.SetRestaurantSoldOutItem(42, 0, false, "example").Select(i => i.ItemId)));
            var order = service.OpenRestaurantTableOrder(5, 2, "example").RestaurantOrderModel;
            System.Console.WriteLine($"Opened order {order.Id} at table {order.TableId} for {order.Covers} covers");
            var lines = service.SyncRestaurantOrderLines(new() { OrderId = order.Id, Lines = [new() { ItemId = 7, Quantity = 2 }, new() { ItemId = 9, Quantity = 1 }] }).Lines;
            System.Console.WriteLine("Synced lines: " + string.Join(", ", lines.Select(l => $"{l.Quantity} x item {l.ItemId}")));
            System.Console.WriteLine($"Sent to the kitchen: {service.SendRestaurantOrderToKitchen(new() { OrderId = order.Id }).Lines.Length} lines");
            var payments = service.SplitPayment(new() { OrderId = order.Id, Payments = [new() { Amount = 12.5 }, new() { Amount = 20 }] }).RestaurantOrderPaymentModels;
            // Sum adds the Amount values as they come back; if they return as sent, 12.5 + 20
            // prints 32.5.
            System.Console.WriteLine($"Split the payment in {payments.Length}: {payments.Sum(p => p.Amount)} in all");
            System.Console.WriteLine("Order payments: " + string.Join(", ", service.GetRestaurantOrderPayments(new() { OrderId = order.Id }).Select(p => p.Amount)));
            var closed = service.CloseRestaurantOrder(order.Id, 2.5, "example").RestaurantOrderModel;
            System.Console.WriteLine($"Closed order {closed.Id}: {closed.Closed}, discount {closed.AdditionalDiscount}");
        }
    }
}
