// Stand-in for the GeoGebra applet that geogebra.html loads from the web (deployggb.js): a geometry host
// program, not rebuilt. It draws nothing; it keeps the construction and computes its values for real, with
// only the calls that GeoGebraWorld makes on window.ggbApplet.
(function (window) {
    "use strict";

    function GGBApplet(params) {
        this.params = params;
    }

    // Like the real applet, which first loads its code, ggbApplet exists only a while after inject.
    GGBApplet.prototype.inject = function () {
        setTimeout(function () { window.ggbApplet = new Applet(); }, 300);
    };

    function Applet() {
        this.objects = {};
    }

    Applet.prototype.evalCommand = function (command) {
        return this.evalCommandGetLabels(command) !== null;
    };

    // The new labels as one comma-separated string, or null when the command fails.
    Applet.prototype.evalCommandGetLabels = function (command) {
        try {
            return run(this, command).join(",");
        } catch (e) {
            return null;
        }
    };

    // Deletes the object and everything built from it.
    Applet.prototype.deleteObject = function (name) {
        if (!this.objects[name]) return;
        delete this.objects[name];
        for (var other in this.objects) {
            if (this.objects[other] && this.objects[other].parents.indexOf(name) >= 0) this.deleteObject(other);
        }
    };

    Applet.prototype.reset = function () {
        this.objects = {};
    };

    Applet.prototype.getXcoord = function (name) {
        var o = this.objects[name];
        return o && o.type === "point" ? o.x : 0;
    };

    Applet.prototype.getYcoord = function (name) {
        var o = this.objects[name];
        return o && o.type === "point" ? o.y : 0;
    };

    // A number's value, a segment's length, a polygon's area; 0 for anything else.
    Applet.prototype.getValue = function (name) {
        var o = this.objects[name];
        if (!o) return 0;
        if (o.type === "number") return o.value;
        if (o.type === "segment") return length(o.d);
        if (o.type === "polygon") return polygonArea(o.points);
        return 0;
    };

    // ── Commands ────────────────────────────────────────────────────────

    function run(applet, command) {
        var m = /^\s*(?:([A-Za-z_]\w*)\s*=\s*)?([A-Za-z]*)\s*[\[(]([\s\S]*)[\])]\s*$/.exec(command);
        if (!m) throw new Error("Comando non valido: " + command);
        var name = m[1], verb = m[2], text = splitArgs(m[3]);
        var args = verb ? text.map(function (t) { return resolve(applet, t); }) : [];
        var parents = text.filter(function (t) { return applet.objects[t.trim()]; }).map(function (t) { return t.trim(); });
        var add = function (label, object) {
            object.parents = parents;
            applet.deleteObject(label);
            applet.objects[label] = object;
            return label;
        };
        var point = function (p, label) { return add(label || nextLabel(applet, true), { type: "point", x: p.x, y: p.y }); };
        var line = function (type, p, d, label) { return add(label || nextLabel(applet, false), { type: type, p: p, d: d }); };
        var number = function (base, value) { return add(name || free(applet, base + text.map(function (t) { return t.replace(/\W/g, ""); }).join("")), { type: "number", value: value }); };

        switch (verb) {
            case "":
                return [point(resolve(applet, "(" + m[3] + ")"), name)];
            case "Segment":
                return [line("segment", at(args[0]), minus(at(args[1]), at(args[0])), name)];
            case "Line":
                return [line("line", at(args[0]), args[1].type === "point" ? minus(args[1], at(args[0])) : direction(args[1]), name)];
            case "PerpendicularLine":
                var d = direction(args[1]);
                return [line("line", at(args[0]), { x: -d.y, y: d.x }, name)];
            case "Circle":
                var r = args[1].type === "number" ? args[1].value : length(minus(at(args[1]), at(args[0])));
                return [add(name || nextLabel(applet, false), { type: "circle", c: at(args[0]), r: r })];
            case "Midpoint":
                var a = args.length > 1 ? at(args[0]) : args[0].p, b = args.length > 1 ? at(args[1]) : plus(args[0].p, args[0].d);
                return [point({ x: (a.x + b.x) / 2, y: (a.y + b.y) / 2 }, name)];
            case "Intersect":
                return several(intersect(args[0], args[1]), function (p, label) { return point(p, label); });
            case "Polygon":
                var points = args.map(at);
                var polygon = add(name || free(applet, "poly1"), { type: "polygon", points: points });
                parents = [polygon];
                return [polygon].concat(points.map(function (p, i) {
                    return line("segment", p, minus(points[(i + 1) % points.length], p));
                }));
            case "AngleBisector":
                return several(args.length === 3 ? [bisector(at(args[0]), at(args[1]), at(args[2]))] : bisectors(args[0], args[1]),
                    function (l, label) { return line("line", l.p, l.d, label); });
            case "Distance":
                return [number("distance", args[1].type === "point"
                    ? length(minus(at(args[1]), at(args[0])))
                    : Math.abs(cross(direction(args[1]), minus(at(args[0]), args[1].p))) / length(direction(args[1])))];
            case "Area":
                return [number("area", args[0].type === "circle" ? Math.PI * args[0].r * args[0].r : polygonArea(args[0].points))];
            case "Slope":
                var s = direction(args[0]);
                return [number("slope", s.y / s.x)];
            case "Angle":
                var from = minus(at(args[0]), at(args[1])), to = minus(at(args[2]), at(args[1]));
                var angle = Math.atan2(to.y, to.x) - Math.atan2(from.y, from.x);
                return [number("angle", angle < 0 ? angle + 2 * Math.PI : angle)];
        }
        throw new Error("Comando sconosciuto: " + verb);

        // One result takes the name as it is; several take name_1, name_2...
        function several(results, create) {
            return results.map(function (result, i) {
                return create(result, name ? (results.length > 1 ? name + "_" + (i + 1) : name) : undefined);
            });
        }
    }

    // Splits "A, (1, 2), 3" at its top-level commas.
    function splitArgs(text) {
        var args = [], depth = 0, start = 0;
        for (var i = 0; i < text.length; i++) {
            var ch = text[i];
            if (ch === "(" || ch === "[") depth++;
            else if (ch === ")" || ch === "]") depth--;
            else if (ch === "," && depth === 0) {
                args.push(text.substring(start, i));
                start = i + 1;
            }
        }
        args.push(text.substring(start));
        return args;
    }

    function resolve(applet, text) {
        text = text.trim();
        var literal = /^\(\s*(-?[\d.]+)\s*,\s*(-?[\d.]+)\s*\)$/.exec(text);
        if (literal) return { type: "point", x: parseFloat(literal[1]), y: parseFloat(literal[2]) };
        if (/^-?[\d.]+$/.test(text)) return { type: "number", value: parseFloat(text) };
        if (applet.objects[text]) return applet.objects[text];
        throw new Error("Oggetto sconosciuto: " + text);
    }

    // Points A, B, C... (then A_1...); other objects a, b, c... (then a_1...).
    function nextLabel(applet, upper) {
        for (var n = 0; ; n++) {
            for (var i = 0; i < 26; i++) {
                var label = String.fromCharCode((upper ? 65 : 97) + i) + (n ? "_" + n : "");
                if (!applet.objects[label]) return label;
            }
        }
    }

    function free(applet, base) {
        var stem = base.replace(/\d+$/, ""), count = /\d+$/.test(base) ? parseInt(/\d+$/.exec(base)[0], 10) : 0;
        var label = base;
        while (applet.objects[label]) label = count ? stem + (++count) : base + "_" + (++count);
        return label;
    }

    // ── Geometry ────────────────────────────────────────────────────────

    function at(o) {
        if (!o || o.type !== "point") throw new Error("Serve un punto");
        return { x: o.x, y: o.y };
    }

    function direction(o) {
        if (!o || (o.type !== "line" && o.type !== "segment")) throw new Error("Serve una retta o un segmento");
        return o.d;
    }

    function plus(a, b) { return { x: a.x + b.x, y: a.y + b.y }; }
    function minus(a, b) { return { x: a.x - b.x, y: a.y - b.y }; }
    function scale(a, k) { return { x: a.x * k, y: a.y * k }; }
    function cross(a, b) { return a.x * b.y - a.y * b.x; }
    function dot(a, b) { return a.x * b.x + a.y * b.y; }
    function length(a) { return Math.sqrt(dot(a, a)); }
    function unit(a) { return scale(a, 1 / length(a)); }

    function polygonArea(points) {
        var sum = 0;
        for (var i = 0; i < points.length; i++) sum += cross(points[i], points[(i + 1) % points.length]);
        return Math.abs(sum) / 2;
    }

    // A point of a line or segment, by its parameter: a segment keeps only 0..1.
    function onPath(o, t) {
        return o.type === "segment" && (t < -1e-9 || t > 1 + 1e-9) ? [] : [plus(o.p, scale(o.d, t))];
    }

    function intersect(a, b) {
        if (a.type === "circle" && b.type !== "circle") return intersect(b, a);
        if (b.type === "circle" && a.type === "circle") return circles(a, b);
        if (b.type === "circle") {
            // |p + t d - c| = r
            var f = minus(a.p, b.c), qa = dot(a.d, a.d), qb = 2 * dot(f, a.d), qc = dot(f, f) - b.r * b.r;
            var disc = qb * qb - 4 * qa * qc;
            if (disc < -1e-9) return [];
            var root = Math.sqrt(Math.max(0, disc));
            var ts = root < 1e-9 ? [-qb / (2 * qa)] : [(-qb - root) / (2 * qa), (-qb + root) / (2 * qa)];
            return ts.reduce(function (found, t) { return found.concat(onPath(a, t)); }, []);
        }
        var denominator = cross(direction(a), direction(b));
        if (Math.abs(denominator) < 1e-12) return [];
        var diff = minus(b.p, a.p), t = cross(diff, b.d) / denominator, u = cross(diff, a.d) / denominator;
        return onPath(b, u).length ? onPath(a, t) : [];
    }

    function circles(a, b) {
        var between = minus(b.c, a.c), d = length(between);
        if (d < 1e-12 || d > a.r + b.r + 1e-9 || d < Math.abs(a.r - b.r) - 1e-9) return [];
        var along = (a.r * a.r - b.r * b.r + d * d) / (2 * d), h = Math.sqrt(Math.max(0, a.r * a.r - along * along));
        var base = plus(a.c, scale(between, along / d)), offset = scale({ x: -between.y, y: between.x }, h / d);
        return h < 1e-9 ? [base] : [plus(base, offset), minus(base, offset)];
    }

    // The bisector of the angle at vertex b, between the rays to a and c.
    function bisector(a, b, c) {
        var d = plus(unit(minus(a, b)), unit(minus(c, b)));
        if (length(d) < 1e-12) d = { x: -(a.y - b.y), y: a.x - b.x };
        return { p: b, d: d };
    }

    // The two bisectors of the angles between two lines.
    function bisectors(l1, l2) {
        var meet = intersect({ type: "line", p: l1.p, d: direction(l1) }, { type: "line", p: l2.p, d: direction(l2) });
        if (!meet.length) throw new Error("Rette parallele");
        var u1 = unit(l1.d), u2 = unit(l2.d);
        return [{ p: meet[0], d: plus(u1, u2) }, { p: meet[0], d: minus(u1, u2) }];
    }

    window.GGBApplet = GGBApplet;
})(window);
