/*
 * Defines a catalogue of identity attributes, one enum member per attribute, each paired with its
 * identifying URI through a System.ComponentModel Description attribute. Every member except
 * PassarConsentimento also carries an AuthType attribute holding an AuthTypeEnum value. This lets
 * the URI and that tag travel with the enum value, and both can be read by reflecting on the
 * member. Members are grouped by URI path and by a letter prefix, and none has an explicit numeric
 * value. Sixteen legacy address members are marked Obsolete and point callers to the single
 * address member C_MoradaDadosCC.
 */
using System;
using System.ComponentModel;
using Torsavex.Auth.Gov.CMD.Attributes;

namespace Torsavex.Auth.Gov.CMD
{
    /// <summary>
    /// No member sets a value, so C# numbers them from 0 in declaration order: C_NIC is 0, C_Versao
    /// is 37, C_LocalidadePostal is 53 and PassarConsentimento is 128, for 129 members. Inserting,
    /// removing or reordering a member shifts the number of every member after it, so any stored or
    /// serialized integer form of these values would then name a different attribute; add new
    /// members at the end to keep existing numbers.
    /// </summary>
    public enum AttributesEnum
    {
        // CC/CMD
        [Description("http://interop.gov.pt/MDC/Cidadao/NIC"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NIC,
        /// <summary>
        /// In this first group the URI's last path segment equals the member name without its C_
        /// prefix, here NomeProprio; later groups break that pattern, so a URI cannot be derived
        /// from a member name.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/NomeProprio"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeProprio,
        [Description("http://interop.gov.pt/MDC/Cidadao/NomeApelido"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeApelido,
        [Description("http://interop.gov.pt/MDC/Cidadao/DataNascimento"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DataNascimento,
        [Description("http://interop.gov.pt/MDC/Cidadao/NomeCompleto"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeCompleto,
        /// <summary>
        /// C_NIF, C_NISS and C_NSNS each have a separate Cifrado member further down with its own
        /// URI; the two are distinct values and nothing in this enum links them.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/NIF"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NIF,
        [Description("http://interop.gov.pt/MDC/Cidadao/NISS"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NISS,
        [Description("http://interop.gov.pt/MDC/Cidadao/NSNS"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NSNS,
        [Description("http://interop.gov.pt/MDC/Cidadao/NIFCifrado"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NIFCifrado,
        [Description("http://interop.gov.pt/MDC/Cidadao/NISSCifrado"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NISSCifrado,
        [Description("http://interop.gov.pt/MDC/Cidadao/NICCifrado"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NICCifrado,
        [Description("http://interop.gov.pt/MDC/Cidadao/NSNSCifrado"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NSNSCifrado,
        /// <summary>
        /// C_DataValidade, C_DataValidadeDoc and C_Sexo are tagged CC alone, unlike the CC_CMD
        /// members before them; the tag changes member by member, so check each attribute line
        /// rather than assuming a group shares one.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/DataValidade"), AuthType(AuthTypeEnum.CC)]
        C_DataValidade,
        [Description("http://interop.gov.pt/MDC/Cidadao/DataValidadeDoc"), AuthType(AuthTypeEnum.CC)]
        C_DataValidadeDoc,
        [Description("http://interop.gov.pt/MDC/Cidadao/Sexo"), AuthType(AuthTypeEnum.CC)]
        C_Sexo,
        [Description("http://interop.gov.pt/MDC/Cidadao/Nacionalidade"), AuthType(AuthTypeEnum.CC_CMD)]
        C_Nacionalidade,
        /// <summary>
        /// This is the only member tagged CMD_RedesSociais. Three other members also end in
        /// CorreioElectronico (the A_, S_ and DadosCC ones), each with a different URI and tag.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/CorreioElectronico"), AuthType(AuthTypeEnum.CMD_RedesSociais)]
        C_CorreioElectronico,
        [Description("http://interop.gov.pt/MDC/Cidadao/Idade"), AuthType(AuthTypeEnum.CC_CMD)]
        C_Idade,
        [Description("http://interop.gov.pt/MDC/Cidadao/IdadeSuperiorA"), AuthType(AuthTypeEnum.CC_CMD)]
        C_IdadeSuperiorA,
        /// <summary>
        /// C_NumeroSerie, C_NumeroTelemovel and C_CodigoNacionalidade are the only members tagged
        /// CMD alone.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/NumeroSerie"), AuthType(AuthTypeEnum.CMD)]
        C_NumeroSerie,
        /// <summary>
        /// C_Foto and C_Altura are tagged CC; their namesakes C_FotoDadosCC and C_AlturaDadosCC use
        /// another URI path and are tagged CC_CMD.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/Foto"), AuthType(AuthTypeEnum.CC)]
        C_Foto,
        [Description("http://interop.gov.pt/MDC/Cidadao/Altura"), AuthType(AuthTypeEnum.CC)]
        C_Altura,
        [Description("http://interop.gov.pt/MDC/Cidadao/NomeProprioPai"), AuthType(AuthTypeEnum.CC)]
        C_NomeProprioPai,
        [Description("http://interop.gov.pt/MDC/Cidadao/NomeApelidoPai"), AuthType(AuthTypeEnum.CC)]
        C_NomeApelidoPai,
        [Description("http://interop.gov.pt/MDC/Cidadao/NomeProprioMae"), AuthType(AuthTypeEnum.CC)]
        C_NomeProprioMae,
        [Description("http://interop.gov.pt/MDC/Cidadao/NomeApelidoMae"), AuthType(AuthTypeEnum.CC)]
        C_NomeApelidoMae,
        [Description("http://interop.gov.pt/MDC/Cidadao/IndicacoesEventuais"), AuthType(AuthTypeEnum.CC)]
        C_IndicacoesEventuais,
        [Description("http://interop.gov.pt/MDC/Cidadao/NoDocumento"), AuthType(AuthTypeEnum.CC)]
        C_NoDocumento,
        /// <summary>
        /// The three mrz members are the consecutive values 28, 29 and 30, each with its own URI.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/mrz1"), AuthType(AuthTypeEnum.CC)]
        C_mrz1,
        [Description("http://interop.gov.pt/MDC/Cidadao/mrz2"), AuthType(AuthTypeEnum.CC)]
        C_mrz2,
        [Description("http://interop.gov.pt/MDC/Cidadao/mrz3"), AuthType(AuthTypeEnum.CC)]
        C_mrz3,
        [Description("http://interop.gov.pt/MDC/Cidadao/VersaoCartao"), AuthType(AuthTypeEnum.CC)]
        C_VersaoCartao,
        [Description("http://interop.gov.pt/MDC/Cidadao/CartaoPAN"), AuthType(AuthTypeEnum.CC)]
        C_CartaoPAN,
        [Description("http://interop.gov.pt/MDC/Cidadao/DataEmissao"), AuthType(AuthTypeEnum.CC)]
        C_DataEmissao,
        [Description("http://interop.gov.pt/MDC/Cidadao/EntidadeEmissora"), AuthType(AuthTypeEnum.CC)]
        C_EntidadeEmissora,
        [Description("http://interop.gov.pt/MDC/Cidadao/TipoDocumento"), AuthType(AuthTypeEnum.CC)]
        C_TipoDocumento,
        [Description("http://interop.gov.pt/MDC/Cidadao/LocalDePedido"), AuthType(AuthTypeEnum.CC)]
        C_LocalDePedido,
        [Description("http://interop.gov.pt/MDC/Cidadao/Versao"), AuthType(AuthTypeEnum.CC)]
        C_Versao,

        // MORADA BI/CC - DEPRECATED
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/Distrito"), AuthType(AuthTypeEnum.CC)]
        C_Distrito,
        /// <summary>
        /// C_Distrito above and each member through C_LocalidadePostal carry Obsolete with a
        /// message and no error flag, so code that references them still compiles but gets a
        /// compiler warning. The message names the same URI that C_MoradaDadosCC holds in its
        /// Description, which makes that member the replacement. These 16 members keep the values
        /// 38 to 53.
        /// </summary>
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/Concelho"), AuthType(AuthTypeEnum.CC)]
        C_Concelho,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/Freguesia"), AuthType(AuthTypeEnum.CC)]
        C_Freguesia,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/AbrTipoDeVia"), AuthType(AuthTypeEnum.CC)]
        C_AbrTipoDeVia,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/TipoDeVia"), AuthType(AuthTypeEnum.CC)]
        C_TipoDeVia,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/DesignacaoDaVia"), AuthType(AuthTypeEnum.CC)]
        C_DesignacaoDaVia,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/AbrTipoEdificio"), AuthType(AuthTypeEnum.CC)]
        C_AbrTipoEdificio,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/TipoEdificio"), AuthType(AuthTypeEnum.CC)]
        C_TipoEdificio,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/NumeroPorta"), AuthType(AuthTypeEnum.CC)]
        C_NumeroPorta,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/Andar"), AuthType(AuthTypeEnum.CC)]
        C_Andar,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/Lado"), AuthType(AuthTypeEnum.CC)]
        C_Lado,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/Lugar"), AuthType(AuthTypeEnum.CC)]
        C_Lugar,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/Localidade"), AuthType(AuthTypeEnum.CC)]
        C_Localidade,
        /// <summary>
        /// C_CodigoPostal4 (51) and C_CodigoPostal3 (52) are two separate members, each with its
        /// own URI.
        /// </summary>
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/CodigoPostal4"), AuthType(AuthTypeEnum.CC)]
        C_CodigoPostal4,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/CodigoPostal3"), AuthType(AuthTypeEnum.CC)]
        C_CodigoPostal3,
        [Obsolete("Utilizar atributo http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"),
            Description("http://interop.gov.pt/MDC/Cidadao/LocalidadePostal"), AuthType(AuthTypeEnum.CC)]
        C_LocalidadePostal,
        /// <summary>
        /// C_BlocoNotas follows the obsolete block but is not itself Obsolete; it is 54, and
        /// deleting the 16 obsolete members would renumber it to 38.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/BlocoNotas"), AuthType(AuthTypeEnum.CC)]
        C_BlocoNotas,
        [Description("http://interop.gov.pt/MDC/Cidadao/NumeroDeControlo"), AuthType(AuthTypeEnum.CC)]
        C_NumeroDeControlo,
        [Description("http://interop.gov.pt/MDC/Cidadao/Passport"), AuthType(AuthTypeEnum.CC_CMD)]
        C_Passport,
        /// <summary>
        /// C_NumeroTelemovel and C_NumeroTelefoneMovelDadosCC further down are separate values with
        /// different URIs and different tags, CMD against CC_CMD.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Cidadao/NumeroTelemovel"), AuthType(AuthTypeEnum.CMD)]
        C_NumeroTelemovel,
        [Description("http://interop.gov.pt/MDC/Cidadao/CodigoNacionalidade"), AuthType(AuthTypeEnum.CMD)]
        C_CodigoNacionalidade,

        // OA
        [Description("http://interop.gov.pt/MDC/Advogado/Sociedade"), AuthType(AuthTypeEnum.OrdemAdvogados)]
        A_Sociedade,
        /// <summary>
        /// Every A_ member is tagged OrdemAdvogados and has its URI under the Advogado path.
        /// A_NumeroSerie, S_NumeroSerie, N_NumeroSerie and C_NumeroSerie are four distinct values,
        /// one per group, each with its own URI.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Advogado/NSociedade"), AuthType(AuthTypeEnum.OrdemAdvogados)]
        A_NSociedade,
        [Description("http://interop.gov.pt/MDC/Advogado/NomeProfissional"), AuthType(AuthTypeEnum.OrdemAdvogados)]
        A_NomeProfissional,
        [Description("http://interop.gov.pt/MDC/Advogado/NOA"), AuthType(AuthTypeEnum.OrdemAdvogados)]
        A_NOA,
        [Description("http://interop.gov.pt/MDC/Advogado/CorreioElectronico"), AuthType(AuthTypeEnum.OrdemAdvogados)]
        A_CorreioElectronico,
        [Description("http://interop.gov.pt/MDC/Advogado/NomeCompleto"), AuthType(AuthTypeEnum.OrdemAdvogados)]
        A_NomeCompleto,
        [Description("http://interop.gov.pt/MDC/Advogado/NumeroSerie"), AuthType(AuthTypeEnum.OrdemAdvogados)]
        A_NumeroSerie,
        //CAMARA SOLICITADORES

        [Description("http://interop.gov.pt/MDC/Solicitador/NCS"), AuthType(AuthTypeEnum.CamaraSolicitadores)]
        S_NCS,
        /// <summary>
        /// The S_ group has four members, 66 to 69, all tagged CamaraSolicitadores and all under
        /// the Solicitador path.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Solicitador/NomeCompleto"), AuthType(AuthTypeEnum.CamaraSolicitadores)]
        S_NomeCompleto,
        [Description("http://interop.gov.pt/MDC/Solicitador/CorreioElectronico"), AuthType(AuthTypeEnum.CamaraSolicitadores)]
        S_CorreioElectronico,
        [Description("http://interop.gov.pt/MDC/Solicitador/NumeroSerie"), AuthType(AuthTypeEnum.CamaraSolicitadores)]
        S_NumeroSerie,

        // ONOTARIOS
        [Description("http://interop.gov.pt/MDC/Notario/NON"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_NON,
        /// <summary>
        /// The N_ prefix is shared by these notary members (70 to 78, tagged OrdemNotarios) and by
        /// the eIDAS members near the end (121 to 127); the prefix alone does not tell the two
        /// apart, but the AuthType tag and the URI do.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/Notario/NomeProprio"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_NomeProprio,
        [Description("http://interop.gov.pt/MDC/Notario/NomeCompleto"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_NomeCompleto,
        [Description("http://interop.gov.pt/MDC/Notario/NomeApelido"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_NomeApelido,
        [Description("http://interop.gov.pt/MDC/Notario/NumeroSerie"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_NumeroSerie,
        [Description("http://interop.gov.pt/MDC/Notario/NomeCartorioNotarial"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_NomeCartorioNotarial,
        [Description("http://interop.gov.pt/MDC/Notario/LocalidadeCartorioNotarial"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_LocalidadeCartorioNotarial,
        [Description("http://interop.gov.pt/MDC/Notario/DistritoCartorioNotarial"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_DistritoCartorioNotarial,
        [Description("http://interop.gov.pt/MDC/Notario/Nacionalidade"), AuthType(AuthTypeEnum.OrdemNotarios)]
        N_Nacionalidade,

        // ECC
        [Description("http://interop.gov.pt/MDC/ECCE/CargoDoTitular"), AuthType(AuthTypeEnum.EntidadeCertComum)]
        E_CargoDoTitular,
        /// <summary>
        /// Every E_ member (79 to 84) is tagged EntidadeCertComum, and its URI sits under the ECCE
        /// path rather than a path matching the E_ prefix.
        /// </summary>
        [Description("http://interop.gov.pt/MDC/ECCE/MicrosoftUpn"), AuthType(AuthTypeEnum.EntidadeCertComum)]
        E_MicrosoftUpn,
        [Description("http://interop.gov.pt/MDC/ECCE/Ministerio"), AuthType(AuthTypeEnum.EntidadeCertComum)]
        E_Ministerio,
        [Description("http://interop.gov.pt/MDC/ECCE/Nome"), AuthType(AuthTypeEnum.EntidadeCertComum)]
        E_Nome,
        [Description("http://interop.gov.pt/MDC/ECCE/Organismo"), AuthType(AuthTypeEnum.EntidadeCertComum)]
        E_Organismo,
        [Description("http://interop.gov.pt/MDC/ECCE/Pais"), AuthType(AuthTypeEnum.EntidadeCertComum)]
        E_Pais,

        // CC/CMD - DADOS CC
        [Description("http://interop.gov.pt/DadosCC/Cidadao/Altura"), AuthType(AuthTypeEnum.CC_CMD)]
        C_AlturaDadosCC,
        /// <summary>
        /// Members in this group take a DadosCC suffix and a URI under the DadosCC path. All are
        /// tagged CC_CMD, including those whose MDC counterparts above are tagged CC only, such as
        /// C_Sexo against C_SexoDadosCC.
        /// </summary>
        [Description("http://interop.gov.pt/DadosCC/Cidadao/Assinatura"), AuthType(AuthTypeEnum.CC_CMD)]
        C_AssinaturaDadosCC,
        /// <summary>
        /// Here the name drops the XML ending that the URI's last segment has (ContactosXML);
        /// C_MoradaDadosCC below does the same with MoradaXML.
        /// </summary>
        [Description("http://interop.gov.pt/DadosCC/Cidadao/ContactosXML"), AuthType(AuthTypeEnum.CC_CMD)]
        C_ContactosDadosCC,
        /// <summary>
        /// Tagged CC_CMD, whereas C_CorreioElectronico, which has the same final URI segment under
        /// the MDC path, is tagged CMD_RedesSociais.
        /// </summary>
        [Description("http://interop.gov.pt/DadosCC/Cidadao/CorreioElectronico"), AuthType(AuthTypeEnum.CC_CMD)]
        C_CorreioElectronicoDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/DataNascimento"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DataNascimentoDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/DataValidade"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DataValidadeDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/Foto"), AuthType(AuthTypeEnum.CC_CMD)]
        C_FotoDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/IndicativoTelefoneMovel"), AuthType(AuthTypeEnum.CC_CMD)]
        C_IndicativoTelefoneMovelDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/Nacionalidade"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NacionalidadeDadosCC,
        /// <summary>
        /// C_NoDocumentoDadosCC is 94 and C_NoDocumento is 27: they share a final URI segment but
        /// have different paths, and CC_CMD against CC.
        /// </summary>
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NoDocumento"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NoDocumentoDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NomeApelido"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeApelidoDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NomeApelidoMae"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeApelidoMaeDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NomeApelidoPai"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeApelidoPaiDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NomeProprio"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeProprioDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NomeProprioMae"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeProprioMaeDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NomeProprioPai"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeProprioPaiDadosCC,
        [Description("http://interop.gov.pt/DadosCC/Cidadao/NumeroTelefoneMovel"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NumeroTelefoneMovelDadosCC,
        /// <summary>
        /// C_SexoDadosCC (102) closes this group; C_MoradaDadosCC (103) follows in its own group as
        /// the replacement named by the obsolete address members.
        /// </summary>
        [Description("http://interop.gov.pt/DadosCC/Cidadao/Sexo"), AuthType(AuthTypeEnum.CC_CMD)]
        C_SexoDadosCC,

        // MORADA BI/CC - DADOS CC
        [Description("http://interop.gov.pt/DadosCC/Cidadao/MoradaXML"), AuthType(AuthTypeEnum.CC_CMD)]
        C_MoradaDadosCC,

        // ADSE
        [Description("http://interop.gov.pt/ADSE/Cidadao/Nome"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeADSE,
        /// <summary>
        /// The ADSE members (104 to 108) are tagged CC_CMD and use their own URI path. C_NomeADSE's
        /// URI ends in Nome, while C_DataValidadeADSE's URI keeps the ADSE suffix in its last
        /// segment.
        /// </summary>
        [Description("http://interop.gov.pt/ADSE/Cidadao/NumeroBeneficiario"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NumeroBeneficiarioADSE,
        [Description("http://interop.gov.pt/ADSE/Cidadao/Qualidade"), AuthType(AuthTypeEnum.CC_CMD)]
        C_QualidadeADSE,
        [Description("http://interop.gov.pt/ADSE/Cidadao/Situacao"), AuthType(AuthTypeEnum.CC_CMD)]
        C_SituacaoADSE,
        [Description("http://interop.gov.pt/ADSE/Cidadao/DataValidadeADSE"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DataValidadeADSE,

        // CC/CMD - IMT
        [Description("http://interop.gov.pt/IMTT/Cidadao/NomeProprio"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeProprioIMT,
        /// <summary>
        /// The IMT members (109 to 120) carry an IMT suffix while their URIs sit under the IMTT
        /// path; all are tagged CC_CMD.
        /// </summary>
        [Description("http://interop.gov.pt/IMTT/Cidadao/NomeApelido"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NomeApelidoIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/LocalNascimento"), AuthType(AuthTypeEnum.CC_CMD)]
        C_LocalNascimentoIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/DataNascimento"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DataNascimentoIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/NoCarta"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NoCartaIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/DataEmissao"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DataEmissaoIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/EntidadeEmissora"), AuthType(AuthTypeEnum.CC_CMD)]
        C_EntidadeEmissoraIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/Estado"), AuthType(AuthTypeEnum.CC_CMD)]
        C_EstadoIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/Categorias"), AuthType(AuthTypeEnum.CC_CMD)]
        C_CategoriasIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/DigitoCarta"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DigitoCartaIMT,
        [Description("http://interop.gov.pt/IMTT/Cidadao/DigitoControlo"), AuthType(AuthTypeEnum.CC_CMD)]
        C_DigitoControloIMT,
        /// <summary>
        /// C_NoControloIMT (120) is the last CC_CMD member before the eIDAS group.
        /// </summary>
        [Description("http://interop.gov.pt/IMTT/Cidadao/NoControlo"), AuthType(AuthTypeEnum.CC_CMD)]
        C_NoControloIMT,
        [Description("http://eidas.europa.eu/attributes/naturalperson/PersonIdentifier"), AuthType(AuthTypeEnum.eIDAS)]
        N_PersonIdentifier,
        /// <summary>
        /// The seven eIDAS members (121 to 127) are the only ones tagged eIDAS and the only ones
        /// whose URIs use a different base from the rest.
        /// </summary>
        [Description("http://eidas.europa.eu/attributes/naturalperson/CurrentFamilyName"), AuthType(AuthTypeEnum.eIDAS)]
        N_CurrentFamilyName,
        [Description("http://eidas.europa.eu/attributes/naturalperson/CurrentGivenName"), AuthType(AuthTypeEnum.eIDAS)]
        N_CurrentGivenName,
        [Description("http://eidas.europa.eu/attributes/naturalperson/DateOfBirth"), AuthType(AuthTypeEnum.eIDAS)]
        N_DateOfBirth,
        [Description("http://eidas.europa.eu/attributes/naturalperson/CurrentAddress"), AuthType(AuthTypeEnum.eIDAS)]
        N_CurrentAddress,
        [Description("http://eidas.europa.eu/attributes/naturalperson/Gender"), AuthType(AuthTypeEnum.eIDAS)]
        N_Gender,
        /// <summary>
        /// After N_PlaceOfBirth comes PassarConsentimento (128), the only member with a Description
        /// but no AuthType attribute. A reflection lookup of AuthType on it finds nothing, so code
        /// that reads the tag must handle that case.
        /// </summary>
        [Description("http://eidas.europa.eu/attributes/naturalperson/PlaceOfBirth"), AuthType(AuthTypeEnum.eIDAS)]
        N_PlaceOfBirth,

        // CC/CMD - Consentimento
        [Description("http://interop.gov.pt/MDC/FA/PassarConsentimento")]
        PassarConsentimento,
    }
}
