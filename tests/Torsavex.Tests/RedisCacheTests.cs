/*
 * Exercises RedisCache against a live Redis server. It covers expiry from the cache duration or a
 * per-call TTL, prefix-scoped key listing, get-and-delete, and delete results. It also covers lazy
 * building, server-wide flush, and connection failure and reconnect. Caches pick up the address of
 * the most recently constructed RedisProvider. NewCache sets that address first and gives each
 * cache its own prefix so tests sharing the server don't collide. The connection tests construct
 * RedisProvider with an unreachable address instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using StackExchange.Redis;
using Torsavex.Redis;
using Xunit;

namespace Torsavex.Tests
{
  // Runs against the redis-server that test.sh starts; its address comes in TORSAVEX_REDIS.
  public class RedisCacheTests
  {
    /// <summary>
    /// With no duration, keys outlive the 1.5 s wait in the expiry test.
    /// </summary>
    private static RedisCache NewCache(string cacheId = null, TimeSpan? duration = null)
    {
      new RedisProvider(Environment.GetEnvironmentVariable("TORSAVEX_REDIS"));
      return new RedisCache(cacheId ?? NewCacheId(), duration);
    }

    private static string NewCacheId()
    {
      // The trailing colon separates the GUID prefix from the key names.
      return Guid.NewGuid().ToString("N") + ":";
    }

    [Fact]
    public async Task SetAndGetUseTheCacheDurationUnlessTheCallGivesATtl()
    {
      var shortLived = NewCache(duration: TimeSpan.FromSeconds(1));
      var lasting = NewCache();
      await shortLived.SetAsync("default", "a");
      await shortLived.SetAsync("override", "b", TimeSpan.FromMinutes(5));
      await lasting.SetAsync("none", "c");
      Assert.Equal("a", await shortLived.GetAsync("default"));

      // 1.5 s passes the 1 s cache duration but not the 5-minute TTL given to "override", and
      // "none" has no duration at all.
      await Task.Delay(1500);

      Assert.Null(await shortLived.GetAsync("default"));
      Assert.Equal("b", await shortLived.GetAsync("override"));
      Assert.Equal("c", await lasting.GetAsync("none"));
    }

    [Fact]
    public async Task GetAllKeysGivesOnlyThisCachesKeysWithoutThePrefix()
    {
      var cacheId = NewCacheId();
      var cache = NewCache(cacheId);
      await cache.SetAsync("one", "1");
      // A key that contains the prefix shows that only the leading prefix is removed.
      await cache.SetAsync("copy-of-" + cacheId, "2");
      // This key lives under another prefix, so it must not appear in the listing below.
      await NewCache().SetAsync("other", "3");

      Assert.Equal(new[] { "copy-of-" + cacheId, "one" }, (await cache.GetAllKeysAsync()).OrderBy(k => k));
    }

    [Fact]
    public async Task GetDeleteReturnsTheValueAndRemovesTheKey()
    {
      var cache = NewCache();
      await cache.SetAsync("key", "value");

      Assert.Equal("value", await cache.GetDeleteAsync("key"));
      Assert.Null(await cache.GetAsync("key"));
    }

    [Fact]
    public async Task DeleteTellsWhetherTheKeyWasThere()
    {
      var cache = NewCache();
      await cache.SetAsync("key", "value");

      Assert.True(await cache.DeleteAsync("key"));
      Assert.False(await cache.DeleteAsync("key"));
    }

    [Fact]
    public async Task GetIfNotCreateBuildsOnlyWhenMissingEmptyOrForced()
    {
      var cache = NewCache();
      var runs = 0;
      // Each build increments runs, so the returned number tells which call built the value.
      Func<Task<int[]>> build = () => Task.FromResult(new[] { ++runs });

      Assert.Equal(new[] { 1 }, await cache.GetIfNotCreateAsync("key", build));
      // The built array is stored as the text [1].
      Assert.Equal("[1]", await cache.GetAsync("key"));
      Assert.Equal(new[] { 1 }, await cache.GetIfNotCreateAsync("key", build));
      Assert.Equal(new[] { 2 }, await cache.GetIfNotCreateAsync("key", build, ForceReload: true));
      // An empty stored string counts as missing, so build runs a third time.
      await cache.SetAsync("key", "");
      Assert.Equal(new[] { 3 }, await cache.GetIfNotCreateAsync("key", build));
    }

    [Fact]
    public async Task FlushAllRemovesEveryKeyOnTheServer()
    {
      var cache = NewCache();
      var other = NewCache();
      await cache.SetAsync("key", "1");
      await other.SetAsync("key", "2");

      // FlushAllAsync clears the whole server, not only this prefix, so the other cache's key is
      // gone as well.
      await cache.FlushAllAsync();

      Assert.Null(await cache.GetAsync("key"));
      Assert.Null(await other.GetAsync("key"));
    }

    [Fact]
    public void AnUnreachableServerIsLoggedAndThrownByTheConstructor()
    {
      var stderr = Console.Error;
      var errors = new StringWriter();
      Console.SetError(errors);
      try
      {
        // Port 1 with a 1 s timeout fails quickly; without abortConnect=false, the failure
        // surfaces when the cache is constructed, after it has been written to standard error.
        new RedisProvider("127.0.0.1:1,connectTimeout=1000");
        Assert.Throws<RedisConnectionException>(() => new RedisCache(NewCacheId()));
        Assert.Contains("RedisConnectionException", errors.ToString());
      }
      finally
      {
        Console.SetError(stderr);
      }
    }

    [Fact]
    public async Task AReconnectClosesThePreviousConnection()
    {
      // abortConnect=false lets the cache be built against the dead address, so the first command
      // has to reconnect.
      new RedisProvider("127.0.0.1:1,abortConnect=false,connectTimeout=1000,asyncTimeout=1000");
      var cache = new ConnectionProbe();
      var first = cache.Connection;
      new RedisProvider(Environment.GetEnvironmentVariable("TORSAVEX_REDIS"));

      // The first connection has no server, so the call reconnects and is retried on the new one.
      await cache.SetAsync("key", "value");

      Assert.Equal("value", await cache.GetAsync("key"));
      Assert.NotSame(first, cache.Connection);
      // Moving to the new connection disposed the old multiplexer, so using it now throws.
      await Assert.ThrowsAsync<ObjectDisposedException>(() => first.GetDatabase().PingAsync());
    }

    private class ConnectionProbe : RedisCache
    {
      public ConnectionProbe() : base(NewCacheId()) { }

      /// <summary>
      /// Exposes the base class's cache field so the test can compare connections before and after
      /// the reconnect.
      /// </summary>
      public IConnectionMultiplexer Connection => cache.Multiplexer;
    }
  }
}
