/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace Torsavex.Auth.Gov.CMD;

public interface IAuth
{
}
