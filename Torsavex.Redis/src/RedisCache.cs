/*
 * Stores strings in Redis under keys that carry the cache's id as a prefix, so several caches can
 * share one server. Each read, write and delete catches a connection failure, reconnects once
 * through Connect and retries the same command; a second failure reaches the caller. Connect reads
 * the static connection string from RedisProvider, so that string must be set before any instance
 * is built. GetIfNotCreateAsync uses GetAsync and SetAsync to load a value once, store it as JSON
 * and reuse it later.
 */
using Torsavex.CES.API.Core.Logger;
using StackExchange.Redis;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Torsavex.Redis
{
  public class RedisCache
  {
    /// <summary>
    /// Expiry used by writes that pass no TTL of their own; null means entries do not expire.
    /// </summary>
    protected readonly TimeSpan? cacheEntryDuration;
    /// <summary>
    /// Prefix joined to every key, e.g. id "orders:" and key "42" become "orders:42".
    /// </summary>
    protected readonly string cacheId;
    /// <summary>
    /// Replaced on each reconnect, so every operation uses whichever connection Connect set last.
    /// </summary>
    protected IDatabase cache;

    public RedisCache(string cacheId, TimeSpan? cacheEntryDuration = null)
    {
      this.cacheEntryDuration = cacheEntryDuration;
      this.cacheId = cacheId;

      // Because the constructor connects, a failed connect throws out of the constructor.
      Connect();
    }

    public async Task SetAsync(string key, string value, TimeSpan? TTL = null)
    {
      try
      {
        // A TTL passed to this call overrides the instance default.
        await cache.StringSetAsync(cacheId + key, value, TTL ?? cacheEntryDuration);
      }
      catch (RedisConnectionException ex)
      {
        ReconnectOnRedisConnectionException("Set");
        await cache.StringSetAsync(cacheId + key, value, TTL ?? cacheEntryDuration);
      }
      catch (Exception ex)
      {
        Log.OnError(ex);
        throw;
      }
    }

    public async Task<string> GetAsync(string key)
    {
      try
      {
        // A missing key yields null.
        return await cache.StringGetAsync(cacheId + key);
      }
      catch (RedisConnectionException ex)
      {
        ReconnectOnRedisConnectionException("Get");
        return await cache.StringGetAsync(cacheId + key);
      }
      catch (Exception ex)
      {
        Log.OnError(ex);
        throw;
      }
    }

    public async Task<IEnumerable<string>> GetAllKeysAsync()
    {
      try
      {
        // Stored keys carry the cacheId prefix, which is stripped here so callers get back the
        // same keys they passed in.
        var keys = GetKeys(cache).Where(x => x.ToString().StartsWith(cacheId)).Select(x => x.ToString().Substring(cacheId.Length));
        return keys;
      }
      catch (Exception ex)
      {
        Log.OnError(ex);
        throw;
      }
    }

    public async Task<string> GetDeleteAsync(string key)
    {
      string itemStr = null;

      try
      {
        try
        {
          itemStr = await cache.StringGetAsync(cacheId + key);
        }
        catch (RedisConnectionException ex)
        {
          ReconnectOnRedisConnectionException("Get");
          itemStr = await cache.StringGetAsync(cacheId + key);
        }
        catch (Exception ex)
        {
          Log.OnError(ex);
          throw;
        }
      }
      finally
      {
        // Runs even when the read throws, so the entry is removed whether or not its value was
        // returned.
        await DeleteAsync(key);
      }

      return itemStr;
    }

    public async Task<bool> DeleteAsync(string key)
    {
      try
      {
        return await cache.KeyDeleteAsync(cacheId + key);
      }
      catch (RedisConnectionException ex)
      {
        ReconnectOnRedisConnectionException("Delete");
        return await cache.KeyDeleteAsync(cacheId + key);
      }
      catch (Exception ex)
      {
        Log.OnError(ex);
        throw;
      }
    }

    private void Connect()
    {
      try
      {
        var redis = ConnectionMultiplexer.Connect(RedisProvider.ConnString);
        // The previous connection, if any, is closed once the new one is up.
        cache?.Multiplexer.Dispose();
        cache = redis.GetDatabase();
      }
      catch (Exception ex)
      {
        // A failed connect is logged and reaches the caller; the cache field keeps its previous value.
        Log.OnError(ex);
        throw;
      }
    }

    public async Task<T> GetIfNotCreateAsync<T>(string key, Func<Task<T>> action, bool ForceReload = false)
    {
      var retObj = await GetAsync(key);

      T returnObj;

      // A missing or empty entry, or a forced reload, calls the factory; GetAsync still runs first
      // even when ForceReload is set.
      if (ForceReload || string.IsNullOrEmpty(retObj))
      {
        returnObj = await action();

        // No TTL is passed, so the entry gets the instance default expiry.
        await SetAsync(key, JsonSerializer.Serialize(returnObj));
      }
      else
      {
        returnObj = JsonSerializer.Deserialize<T>(retObj);
      }

      return returnObj;
    }

    public async Task FlushAllAsync()
    {
      var endpoint = cache.Multiplexer.GetEndPoints();
      // Lists keys on the first endpoint only and deletes each one with a blocking call, without
      // filtering on the cache prefix.
      foreach (var key in cache.Multiplexer.GetServer(endpoint.First()).Keys())
      {
        Console.WriteLine("Removing Key {0} from cache", key.ToString());
        cache.KeyDelete(key);
      }
    }

    private void ReconnectOnRedisConnectionException(string operation)
    {
      Log.OnError($"Connection error while executing '{operation}'. Retrying");
      Connect();
    }

    private static RedisKey[] GetKeys(IDatabase db)
    {
      // Scans the keys of this database index on the first endpoint's server.
      return db.Multiplexer.GetServer(db.Multiplexer.GetEndPoints().First()).Keys(db.Database).ToArray();
    }
  }
}
