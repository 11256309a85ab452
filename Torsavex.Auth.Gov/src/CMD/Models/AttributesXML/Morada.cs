/*
 * XmlSerializer mappings: Morada is the root element holding a Portuguesa element plus Versao and
 * Estado, and Portuguesa holds locality, code and street values plus a nested
 * PortuguesaCodigoPostalPortugues element. The root and its child elements live in two different
 * XML namespaces, so both must match the document for the elements to bind. Every property only
 * wraps a private backing field.
 */
using System.Xml.Serialization;

namespace Torsavex.Auth.Gov.CMD.Models.AttributesXML;

/// <summary>
/// AnonymousType means no named schema type is emitted; the root element takes the class name
/// Morada in the first namespace.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cartaodecidadao.pt/tipos/ama")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.cartaodecidadao.pt/tipos/ama", IsNullable=false)]
[Serializable]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Morada
{
    private Portuguesa portuguesaField;

    private uint versaoField;

    private string estadoField;

    /// <summary>
    /// The children of Morada are qualified with the second namespace, unlike the Morada element
    /// itself.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cartaodecidadao.pt/tipos/comum/cidadao")]
    public Portuguesa Portuguesa
    {
        get
        {
            return this.portuguesaField;
        }
        set
        {
            this.portuguesaField = value;
        }
    }

    /// <summary>
    /// XmlSerializer fails to deserialize if this element's text is not an unsigned integer.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cartaodecidadao.pt/tipos/comum/cidadao")]
    public uint Versao
    {
        get
        {
            return this.versaoField;
        }
        set
        {
            this.versaoField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cartaodecidadao.pt/tipos/comum/cidadao")]
    public string Estado
    {
        get
        {
            return this.estadoField;
        }
        set
        {
            this.estadoField = value;
        }
    }
}

/// <summary>
/// Portuguesa is also a root element in the second namespace, so it can be deserialized alone as
/// well as inside Morada.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cartaodecidadao.pt/tipos/comum/cidadao")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cartaodecidadao.pt/tipos/comum/cidadao", IsNullable=false)]
[Serializable]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Portuguesa
{

    /// <summary>
    /// Properties without an XmlElement attribute use their own names as element names and take
    /// this type's namespace.
    /// </summary>
    private string localidadeField;

    /// <summary>
    /// Parsed as an unsigned integer, so leading zeros in the source text are not kept when written
    /// back.
    /// </summary>
    private uint distritoConcelhoFreguesiaField;

    private string viaTipoField;

    private string viaDesignacaoField;

    private string portaField;

    private PortuguesaCodigoPostalPortugues codigoPostalPortuguesField;

    public string Localidade
    {
        get
        {
            return this.localidadeField;
        }
        set
        {
            this.localidadeField = value;
        }
    }

    public uint DistritoConcelhoFreguesia
    {
        get
        {
            return this.distritoConcelhoFreguesiaField;
        }
        set
        {
            this.distritoConcelhoFreguesiaField = value;
        }
    }

    public string ViaTipo
    {
        get
        {
            return this.viaTipoField;
        }
        set
        {
            this.viaTipoField = value;
        }
    }

    public string ViaDesignacao
    {
        get
        {
            return this.viaDesignacaoField;
        }
        set
        {
            this.viaDesignacaoField = value;
        }
    }

    public string Porta
    {
        get
        {
            return this.portaField;
        }
        set
        {
            this.portaField = value;
        }
    }

    public PortuguesaCodigoPostalPortugues CodigoPostalPortugues
    {
        get
        {
            return this.codigoPostalPortuguesField;
        }
        set
        {
            this.codigoPostalPortuguesField = value;
        }
    }
}

/// <summary>
/// Has no XmlRoot, so it is read only as the CodigoPostalPortugues element inside Portuguesa.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cartaodecidadao.pt/tipos/comum/cidadao")]
[Serializable]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class PortuguesaCodigoPostalPortugues
{
    /// <summary>
    /// Kept as a string, so leading zeros and separators in the text survive a round trip.
    /// </summary>
    private string codigoPostalField;

    private string areaFuncionalField;

    private string localidadePostalField;

    public string CodigoPostal
    {
        get
        {
            return this.codigoPostalField;
        }
        set
        {
            this.codigoPostalField = value;
        }
    }

    public string AreaFuncional
    {
        get
        {
            return this.areaFuncionalField;
        }
        set
        {
            this.areaFuncionalField = value;
        }
    }
    
    public string LocalidadePostal
    {
        get
        {
            return this.localidadePostalField;
        }
        set
        {
            this.localidadePostalField = value;
        }
    }
}
