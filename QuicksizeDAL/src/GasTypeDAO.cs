/*
 * Returns a fixed in-memory list of two gas types, natural gas and propane, with their viscosity
 * and gas-constant values, without touching any database.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using QuickSizeBO;

namespace QuicksizeDAL
{
    public class GasTypeDAO
    {
        public List<GasType> GetGasTypes() {
            List<GasType> gts = new List<GasType>();
            gts.Add(new GasType() { name = "NATURAL_GAS", dynamic_viscosity = 0.0000104, individual_gas_constant = 518.3 });
            gts.Add(new GasType() { name = "PROPANE", dynamic_viscosity = 0.000008, individual_gas_constant = 189.0 });
            return gts;
        }
    }
}
