/*
 * Sign-in kinds a CMD authorization URL can be built for.
 */
namespace Torsavex.Auth.Gov.CMD;

public enum AuthTypeEnum
{
    CC_CMD,
    CC,
    CMD_RedesSociais,
    CMD,
    OrdemAdvogados,
    CamaraSolicitadores,
    OrdemNotarios,
    EntidadeCertComum,
    eIDAS
}
