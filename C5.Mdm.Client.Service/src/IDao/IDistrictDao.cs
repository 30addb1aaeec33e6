/*
 * Declares region lookups: each method takes no arguments and returns a DataTable, with separate
 * China-named province and city variants.
 */
using System.Data;

namespace C5.Mdm.Client.Service.IDao
{
    public interface IDistrictDao
    {
        DataTable FindChinaProvince();
        DataTable FindCity();
        DataTable FindChinaCity();
        DataTable FindProvince();
        DataTable FindDistrict();
        DataTable FindAll();
        DataTable FindCountry();
    }
}
