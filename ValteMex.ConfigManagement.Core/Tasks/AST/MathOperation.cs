/*
 * Lists the arithmetic operators, including increment and decrement forms.
 */
namespace ValteMex.ConfigManagement.Core.Tasks.AST
{
    public enum MathOperation { Plus, Minus, Div, Mult, PlusPlus, MinusMinus };
    
}
