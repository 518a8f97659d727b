/*
 * Declares the parameterless callback signature used when traders close.
 */
namespace SolvoRio.StdLib.MasterTables
{
    public delegate void OnTraderClosed();
}
