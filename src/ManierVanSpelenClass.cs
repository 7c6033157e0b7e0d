namespace Garlenor
{
    public class ManierVanSpelenClass
    {
        // 0 = via de Garlenor-server (standaard), 2 = lokaal, tegen jezelf.
        public static int mSpelModus = 0;
    }
}
