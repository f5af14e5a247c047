namespace OSCAL_1_0_4_system_security_plan_v2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    public interface IMixedInlineMarkupGroup
    {
    }
}
