/*
 * Marks an enum field with the AuthTypeEnum it belongs to, read back by GetEnumAuthType.
 */
namespace Torsavex.Auth.Gov.CMD.Attributes;

[AttributeUsage(AttributeTargets.Field)]
internal class AuthTypeAttribute : Attribute{
    public AuthTypeEnum AuthType { get; private set; }

    public AuthTypeAttribute(AuthTypeEnum authType)
    {
        AuthType = authType;
    }
}
