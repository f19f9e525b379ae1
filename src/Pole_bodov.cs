//POLE BODOV//
public class Pole_bodov
{
    //prvy zadany bod
    private Bodik prvy;
    //aktualny(posledny) zadany bod zaznamenany v poli
    private Bodik aktualny;
    //pocet bodov v poli
    private int pocet;

    public Pole_bodov()
    {
        prvy = null;
        aktualny = null;
        pocet = 0;
    }

    public int Pocet()
    {
        int vrat = pocet;
        return vrat;
    }

    //funkcie vracia prvy bod
    public Bodik Prvy()
    {
        Bodik vrat = prvy;
        return vrat;
    }

    //funkcia zistuje a vracia aktualny bod
    public Bodik Aktualny()
    {
        Bodik vrat = aktualny;
        return vrat;
    }
    
    /* Funkcia na pridanie bodu*/
    public void Pridaj_bod(int X, int Y)
    {
        Bodik novy = null;


        //vytvaranie noveho bodu
        novy = new Bodik();

        //ak neexistuje prvy bod
        if (prvy == null)
        {
            //nastavenie bodu X,Y
            novy.Nastav(X, Y);
            
            //prvy bod je zaroven aktualny
            prvy = novy;
            aktualny = novy;
            pocet++;
        }
        else
        {
            // The new point is linked after the current tail in both directions and then becomes
            // the tail; e.g. adding (1,2) then (5,6) leaves prvy at (1,2), aktualny at (5,6) and
            // pocet at 2.
            novy.Nastav(X, Y);

            //nastavenie dalsieho bodu pre aktualny a naopak predchadzajuci pre novy
            aktualny.Nastav_dalsi(novy);
            novy.Nastav_predch(aktualny);

            aktualny = novy;
            pocet++;
        }
    }
    //funkcia na vymazanie a uvolnenie pamati
    public void Delete_body(Bodik posledny)
    {
        // An empty chain has nothing to release, so its fields stay as they are.
        if (pocet == 0)
        {
            return;
        }

        // The loop runs pocet - 1 times and the Dispose after it makes one more call, so 3 points
        // give three Dispose calls.
        for (int i = pocet; i > 1; i--)
        {
            aktualny = posledny.Predchadzajuci();
            posledny.Dispose();
            posledny = aktualny;
        }

        posledny.Dispose();

        // Afterwards the chain is in the same empty state the constructor sets.
        prvy = null;
        aktualny = null;
        pocet = 0;
    }

    public Pole_bodov kopiruj_zoznam(Pole_bodov povodny)
    {
        Bodik nasl = null;
        nasl = null;

        Pole_bodov vrat = null;
        vrat = new Pole_bodov();

        // Walks povodny forward from its first point and appends each one through Pridaj_bod,
        // giving a separate chain with the same order and count; the int casts lose nothing
        // because stored coordinates are whole numbers.
        nasl = povodny.Prvy();
        while (nasl != null)
        {
            //postupne kopirujem body z povodneho zoznamu do noveho
            vrat.Pridaj_bod((int)nasl.Vrat_bod().X,(int) nasl.Vrat_bod().Y);
            nasl = nasl.Dalsi();
        }
        return vrat;
    }
}
