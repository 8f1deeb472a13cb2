// Zamjena za vanjsku biblioteku ServerUpdate (proizvođačeva, nije dostupna): nadogradnju baze
// donosi proizvođačev poslužitelj, kojeg ovdje nema, pa se ništa ne nadograđuje.
namespace ServerUpdate
{
    public static class Update
    {
        public static bool UpdateServer(out string poruka)
        {
            poruka = "No database update: the update server is not available.";
            return false;
        }

        public static bool UpdateServerSUV(string licenca, string procesor, out string poruka)
        {
            poruka = "No database update: the update server is not available.";
            return false;
        }
    }
}
