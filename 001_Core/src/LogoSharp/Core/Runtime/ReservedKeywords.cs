/*
 * Builds the list of command names that a user procedure may not take, based on which world
 * interfaces the graphics world implements. Items starts from the common list and adds the turtle,
 * GeoGebra and Cantor lists for each interface the world matches, so a world implementing several
 * gets all of them. The execution context checks this list when defining procedures and renames a
 * clashing procedure with a numeric suffix.
 */
namespace LogoSharp.Core.Runtime;
using LogoSharp.Core.Abstractions;

public class ReservedKeywords
{
    public ReservedKeywords(IGraphicsWorld world)
    {
        World = world;
    }

    public IGraphicsWorld World { get; set; }

    /// <summary>
    /// Each call builds a new list, so the static lists are not changed here. With a null world, no
    /// type test matches and only the common names are returned.
    /// </summary>
    public List<string> Items()
    {
        var items = new List<string>(CommonItems);

        // These tests are independent rather than else-if, so names add up across every interface
        // the world implements.
        if (World is ITurtleWorld)
        {
            items.AddRange(TurtleItems);
        }

        if (World is IGeoGebraWorld)
        {
            items.AddRange(GeoGebraItems);
        }

        if (World is ICantorWorld)
        {
            items.AddRange(CantorItems);
        }

        return items;
    }

    /// <summary>
    /// All entries are lowercase, because the context lowercases procedure names before an exact,
    /// case-sensitive Contains check. A name found in two lists, such as remove here and in
    /// GeoGebraItems, simply appears twice.
    /// </summary>
    public static List<string> CommonItems = new List<string>{
        "print", "stampa",
        "calcola",
        "make", "sia", "aggiorna",
        "quindi",
        "dato", "data", "date", "dati",
        "to", "def", "end", "fine",
        "if", "se",
        "else", "altrimenti",
        "while", "finche",
        "repeat", "ripeti",
        "output", "restituisci", "return",
        "sum", "somma", "addizione",
        "difference", "differenza", "sottrazione",
        "product", "prodotto", "moltiplicazione",
        "quotient", "divisione",
        "remainder", "modulo", "resto",
        "minus", "negazione", "meno",
        "factorial", "fattoriale",
        "power", "potenza",
        "log", "logaritmo",
        "logn",
        "sqrt", "radice",
        "sqrtn",
        "random", "casuale",
        "abs", "vassoluto",
        "round", "arrotonda",
        "int", "intero",
        "ceiling",
        "half", "meta",
        "twice", "doppio",
        "square", "quadrato",
        "cube", "cubo",
        "sin", "seno",
        "cos", "coseno",
        "tan", "tangente",
        "asin", "arcseno",
        "acos", "arccoseno",
        "atan", "arctangente",
        "exp",
        "min", "minimo",
        "max", "massimo",
        "divide", "multiplo",
        "divides", "multiple",
        "first", "primo", "testa",
        "last", "ultimo", "coda",
        "butfirst", "tail", "senzaprimo",
        "butlast", "senzaultimo",
        "count", "lunghezza", "conta",
        "item", "elemento",
        "list", "lista",
        "sentence", "concatena",
        "empty", "vuota",
        "cut", "taglia",
        "member", "appartiene",
        "remove", "rimuovi",
        "fput", "aggiungitesta",
        "lput", "aggiungicoda",
        "pick", "scegli",
        "order", "ordina",
        "reverse", "inverti",
        "skip", "salta",
        "take", "prendi"
    };

    /// <summary>
    /// These names are added only when the world implements ITurtleWorld.
    /// </summary>
    public static List<string> TurtleItems = new List<string>{
        "fd", "avanti",
        "rt", "destra", "dx",
        "lt", "sinistra", "sx",
        "penup", "pennaalta",
        "pendown", "pennabassa",
        "setpencolor", "colore",
        "showpos", "sp", "mostraposizione", "mostrap", "mp",
        "hidepos", "hp", "nascondiposizione", "nascondip", "np",
        "setpos", "posiziona", "pos", "sposta", "muovi",
        "setheading", "sh", "orienta",
        "home", "casa", "origine",
        "clearscreen", "cs", "pulisci"
    };

    /// <summary>
    /// These names are added only when the world implements IGeoGebraWorld.
    /// </summary>
    public static List<string> GeoGebraItems = new List<string>{
        "point", "punto",
        "getx", "coordx",
        "gety", "coordy",
        "getcoord", "coord",
        "remove", "delete", "elimina",
        "clearall", "csggb", "pulisciggb",
        "segment", "segmento",
        "getlength", "seglen", "seglun"
    };

    /// <summary>
    /// The list is empty, so a Cantor world adds no names beyond the common ones.
    /// </summary>
    public static List<string> CantorItems = new List<string>
    {
    };
}
