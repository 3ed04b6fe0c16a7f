/*
 * Handles ASP.NET "Res" expressions by emitting the expression text verbatim as code in the
 * compiled page. The text after the prefix must therefore be a valid code expression.
 */
namespace Center.Classes
{
    using System.CodeDom;
    using System.Web.Compilation;
    using System.Web.UI;

    [ExpressionPrefix("Res")]
    public class TraductionExpressionBuilder : ExpressionBuilder
    {
        public override CodeExpression GetCodeExpression(BoundPropertyEntry entry, object parsedData, ExpressionBuilderContext context)
        {
            CodeExpression expression = new CodeSnippetExpression(entry.Expression);
            return expression;
        }
    }
}
