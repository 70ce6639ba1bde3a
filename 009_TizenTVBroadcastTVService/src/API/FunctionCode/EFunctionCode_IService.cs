/*
 * Numbers the service operations as int values assigned implicitly in declaration order from 0, so
 * FC_FINDSERVICELIST is 0, FC_GETBOUQUETS 13 and FC_FETCHFAVORITES 29. The region comments have no
 * effect on the numbering, but inserting or reordering members renumbers every member after the
 * change.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IService : int
    {
        FC_FINDSERVICELIST,
        FC_FINDSERVICE,
		FC_GETSERVICECOUNT,
        FC_UPDATESERVICE,
        FC_UPDATESERVICELIST,
        FC_INSERTSERVICELIST,
		FC_GETFAVORITES,
        FC_UPDATEFAVORITES,
        FC_MOVEFAVORITES,
		FC_COPYSERVICELIST,
        FC_REORDERSERVICELIST,
        FC_DELETESERVICELIST,
        FC_GETPROVIDERLIST,

		/*--- Region : Bouquet Concerned */
		FC_GETBOUQUETS,
        FC_GETBOUQUETCOUNT,
        FC_GETBOUQUETNAME,
        FC_GETSERVICEBOUQUETS,
		/* End Region : Bouquet Concerned --*/

		FC_REORDERDIGITALSERVICES,
        FC_SAVEMEMORYDB,

		/*--- Region : Hotel */
		FC_SETBANK,
        FC_REMOVEBANK,
        FC_GETBANKS,
        FC_SETCOUNTRIES,
        FC_GETCOUNTRIES,
        FC_SETHOTELGENRE,
        FC_REMOVEHOTELGENRE,
        FC_GETHOTELGENRES,
		/* End Region : Hotel --*/

		FC_RESTORESERVICE,
        FC_RESTORESERVICELIST,

        // Favorite Audio/Video ID
        FC_FETCHFAVORITES,
    }
}
