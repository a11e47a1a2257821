// Namespace of the BO exceptions (named by IMotor.cs; it declares no type yet).
namespace QuickSizeBO.Exceptions
{
}
