namespace OSCAL_1_0_4_poam
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    public interface IPhraseInlineMarkupGroup
    {
    }
}
