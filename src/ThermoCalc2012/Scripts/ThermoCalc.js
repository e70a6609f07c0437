// Rabatt og totalpris på resultatsiden som ThermoCalculatorResultFormatter skriver ut med priser.
// Ren JavaScript: tallene i data-attributtene er skrevet med desimalkomma (nb-NO).

function lesTall(verdi) {
    var tall = parseFloat(String(verdi || "").replace(/\s/g, "").replace(",", "."));
    return isNaN(tall) ? 0 : tall;
}

function formaterKroner(belop) {
    return belop.toLocaleString("nb-NO", { minimumFractionDigits: 2, maximumFractionDigits: 2 }) + " kr";
}

function oppdaterTotalpris() {
    var sum = 0;
    var linjer = document.querySelectorAll("td.Col_art_totalprice");
    for (var i = 0; i < linjer.length; i++) {
        sum += lesTall(linjer[i].getAttribute("data-totalprice"));
    }
    var totaler = document.querySelectorAll("td.totalpris");
    for (var j = 0; j < totaler.length; j++) {
        totaler[j].innerHTML = formaterKroner(sum);
    }
}

// Samme regel som Varelinje.TotalPrice: (100 - rabatt) / 100 * enhetspris * antall
function oppdaterLinje(rabattFelt) {
    var linjesum = (100 - lesTall(rabattFelt.value)) / 100 *
        lesTall(rabattFelt.getAttribute("data-unitprice")) * lesTall(rabattFelt.getAttribute("data-antall"));
    var celle = rabattFelt.parentNode.parentNode.querySelector("td.Col_art_totalprice");
    celle.setAttribute("data-totalprice", linjesum);
    celle.innerHTML = " " + formaterKroner(linjesum);
    oppdaterTotalpris();
}

window.addEventListener("load", function () {
    var rabattFelter = document.querySelectorAll("input.discount");
    for (var i = 0; i < rabattFelter.length; i++) {
        rabattFelter[i].addEventListener("input", function () { oppdaterLinje(this); });
    }
    oppdaterTotalpris();
});
