/*
 * Declares the callback signature used to signal trader changes.
 */
namespace SolvoRio.StdLib.MasterTables
{
    public delegate void TraderOnChangeDeleg();

}
