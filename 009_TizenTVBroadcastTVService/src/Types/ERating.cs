namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERating
    {
            MPA_RATING              =  0,    //mpaa rating
            US_RATING               =  1,    //US TV rating
              MPA3_RATING             =  2,    //MPA3 rating
            CANADIAN_ENGLISH_RATING =  3,    //Canadian English rating
            CANADIAN_FRENCH_RATING  =  7,    //Canadian French rating
            RESERVED_RATING0        = 11,    //Reserved rating
            RESERVED_RATING1        = 15,    //Reserved rating
            UNDEFINED_RATING        = 8,    //Undefined rating
            DOWNLOADABLE_RATING     = 16,   /*Downloable rating, it's added only for current user rating settings*/
            KR_RATING               = 18    //Korean TV Rating
    };
}
