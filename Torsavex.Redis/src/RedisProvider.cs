/*
 * Holds the connection string that each RedisCache connect reads.
 */
namespace Torsavex.Redis
{
  public class RedisProvider
  {
    public static string ConnString { get; set; }

    public RedisProvider(string ConnectionString)
    {
      ConnString = ConnectionString;
    }
  }
}
