// Uses RedisCache the way a caller would, against the server whose connection string is given:
// dotnet run --project examples/Redis -- 127.0.0.1:6391
using System;
using System.Threading.Tasks;
using Torsavex.Redis;

new RedisProvider(args[0]);
var cache = new RedisCache("example:", TimeSpan.FromMinutes(5));

await cache.SetAsync("greeting", "Olá");
Console.WriteLine($"get greeting: {await cache.GetAsync("greeting")}");
var numbers = await cache.GetIfNotCreateAsync("numbers", () => Task.FromResult(new[] { 1, 2, 3 }));
Console.WriteLine($"get-or-create numbers: {string.Join(", ", numbers)}, stored as {await cache.GetAsync("numbers")}");
Console.WriteLine($"keys: {string.Join(", ", await cache.GetAllKeysAsync())}");
Console.WriteLine($"delete greeting: {await cache.DeleteAsync("greeting")}");
Console.WriteLine($"delete numbers: {await cache.DeleteAsync("numbers")}");
