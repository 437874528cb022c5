/*
 * Holds shared, publicly writable static strings: a server host setting and three position keyword
 * values.
 */
namespace CalvoVo.Classes
{
    public static class Constants {

        public static string SERVER_HOST = "";

        public static string TOA_POSITION_BEGINNING = "BEGINNING";
        public static string TOA_POSITION_CURSOR = "CURSOR";
        public static string TOA_POSITION_DOC_SECTION = "DOCSECTION";
    }
}
