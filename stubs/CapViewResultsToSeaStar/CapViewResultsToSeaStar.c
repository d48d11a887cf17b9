/* Stand-in for the native CapViewResultsToSeaStar.dll, SeaStar's own reader of its results, with the entry points
   CapView's menus reach:
   - CloseAllSeaStarFile, which every load case change calls (the stand-in keeps no file open between calls);
   - SetLoadcase, which names the load case folder whose result files the calls after it read;
   - GetMemForceH: the twelve end forces of one member at each of a range of load steps;
   - GetCutPlaneF and GetForceProfileF: the force the members cut by a plane carry from its positive side to the
     other, at each of a range of load steps;
   - GetCatenary: the interior points of a catenary between two end points.
   The result files are those the suite's solver (CapStar) writes in the load case folder, which the C# readers
   (SeaPostFiles) parse too: SSModel.phd (a version line, then element type, group number and element number of each
   element), SSModel.p00 (for each element type the integers and their bytes, the values and their bytes of one
   record) and SSModel.p<type> (for each load step the records of that type in the order of SSModel.phd; a beam
   record starts with its 12 local end forces, the coordinates of its two ends and its 9 direction cosines). */
#include <math.h>
#include <stdio.h>
#include <string.h>

#define MAX_ELEMS 20000
#define MAX_TYPES 50
#define BEAM_VALUES 27

static char folder[1024];
static int nElems, elemType[MAX_ELEMS], elemGroup[MAX_ELEMS], elemNumber[MAX_ELEMS], elemSeq[MAX_ELEMS];
static int typeCount[MAX_TYPES], typeInts[MAX_TYPES], typeIntBytes[MAX_TYPES], typeValues[MAX_TYPES], typeValueBytes[MAX_TYPES];

void CloseAllSeaStarFile(void)
{
}

void SetLoadcase(const char *loadCasePath, int *length)
{
    int i, n = *length < (int)sizeof(folder) - 1 ? *length : (int)sizeof(folder) - 1;
    for (i = 0; i < n && loadCasePath[i] != 0; i++)
        folder[i] = loadCasePath[i] == '\\' ? '/' : loadCasePath[i];
    folder[i] = 0;
}

static FILE *OpenResult(const char *name, const char *mode)
{
    char path[1100];
    snprintf(path, sizeof(path), "%s/%s", folder, name);
    return fopen(path, mode);
}

/* The elements of SSModel.phd and the record layouts of SSModel.p00; 0 when either is missing. */
static int ReadHeaders(void)
{
    char line[256];
    int t, a, b, c, d;
    FILE *f = OpenResult("SSModel.phd", "r");
    if (f == NULL) return 0;
    nElems = 0;
    memset(typeCount, 0, sizeof(typeCount));
    memset(typeValues, 0, sizeof(typeValues));
    if (fgets(line, sizeof(line), f) != NULL)
        while (nElems < MAX_ELEMS && fgets(line, sizeof(line), f) != NULL)
            if (sscanf(line, "%d %d %d", &t, &a, &b) == 3 && t > 0 && t < MAX_TYPES) {
                elemType[nElems] = t;
                elemGroup[nElems] = a;
                elemNumber[nElems] = b;
                elemSeq[nElems++] = ++typeCount[t];
            }
    fclose(f);
    f = OpenResult("SSModel.p00", "r");
    if (f == NULL) return 0;
    while (fgets(line, sizeof(line), f) != NULL)
        if (sscanf(line, "%d %d %d %d %d", &t, &a, &b, &c, &d) == 5 && t > 0 && t < MAX_TYPES && typeValues[t] == 0) {
            typeInts[t] = a;
            typeIntBytes[t] = b;
            typeValues[t] = c;
            typeValueBytes[t] = d;
        }
    fclose(f);
    return 1;
}

/* The first n values of the record of element e at a load step; 0 when the record is not in the file. */
static int ReadRecord(int e, int step, double *v, int n)
{
    char name[32];
    int i, t = elemType[e], ok = 1;
    long size = (long)typeInts[t] * typeIntBytes[t] + (long)typeValues[t] * typeValueBytes[t];
    FILE *f;
    if (n > typeValues[t] || step < 0) return 0;
    snprintf(name, sizeof(name), "SSModel.p%d", t);
    f = OpenResult(name, "rb");
    if (f == NULL) return 0;
    ok = fseek(f, ((long)step * typeCount[t] + elemSeq[e] - 1) * size + (long)typeInts[t] * typeIntBytes[t], SEEK_SET) == 0;
    for (i = 0; ok && i < n; i++) {
        if (typeValueBytes[t] == 8) ok = fread(&v[i], 8, 1, f) == 1;
        else {
            float x;
            ok = fread(&x, 4, 1, f) == 1;
            v[i] = x;
        }
    }
    fclose(f);
    return ok;
}

void GetMemForceH(float *fa1, float *fsi1, float *fsi2, float *fti, float *fmi1, float *fmi2,
    float *faj, float *fsj1, float *fsj2, float *ftj, float *fmj1, float *fmj2,
    int *groupNumber, int *elementNumber, int *startsn, int *noOfSteps, int *found)
{
    float *f[12] = { fa1, fsi1, fsi2, fti, fmi1, fmi2, faj, fsj1, fsj2, ftj, fmj1, fmj2 };
    double v[12];
    int e, i, k;
    *found = 0;
    if (!ReadHeaders()) return;
    for (e = 0; e < nElems; e++)
        if (elemGroup[e] == *groupNumber && elemNumber[e] == *elementNumber) break;
    if (e == nElems || typeValues[elemType[e]] < BEAM_VALUES) return;
    for (i = 0; i < *noOfSteps; i++) {
        if (!ReadRecord(e, *startsn + i, v, 12)) return;
        for (k = 0; k < 12; k++) f[k][i] = (float)v[k];
    }
    *found = 1;
}

static void Unit(double *v)
{
    double l = sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
    if (l > 0) { v[0] /= l; v[1] /= l; v[2] /= l; }
}

/* Component direction (1-6: Fx, Fy, Fz, Mx, My, Mz, the moments about the cut point) of the force the beams cut by
   the plane carry from its positive side (the side the normal points to) to the other: at each cut beam, the
   global end force of its end on that side. The rectangle is centred on the cut point, length along the axis,
   width across it. Warning is the number of beams cut, 0 when there are no results. */
static void CutForce(float *x, float *y, double *cutpnt, double *noffst, double *maoffst, float length, float width,
    int direction, int startsn, int endsn, int *warning, int *killlist, int nofkill)
{
    double n[3], a[3], b[3], v[BEAM_VALUES], d[2], q, g[6], r[3];
    int e, s, k, i, j, end;
    *warning = 0;
    if (!ReadHeaders()) return;
    memcpy(n, noffst, sizeof(n));
    Unit(n);
    q = maoffst[0] * n[0] + maoffst[1] * n[1] + maoffst[2] * n[2];
    for (i = 0; i < 3; i++) a[i] = maoffst[i] - q * n[i];
    Unit(a);
    b[0] = n[1] * a[2] - n[2] * a[1];
    b[1] = n[2] * a[0] - n[0] * a[2];
    b[2] = n[0] * a[1] - n[1] * a[0];
    for (s = startsn; s <= endsn; s++) {
        x[s - startsn] = (float)s;
        y[s - startsn] = 0;
        *warning = 0;
        for (e = 0; e < nElems; e++) {
            for (k = 0; k < nofkill && killlist[k] != elemNumber[e]; k++);
            if (k < nofkill || typeValues[elemType[e]] < BEAM_VALUES) continue;
            if (!ReadRecord(e, s, v, BEAM_VALUES)) { *warning = 0; return; }
            for (end = 0; end < 2; end++)
                d[end] = (v[12 + 3 * end] - cutpnt[0]) * n[0] + (v[13 + 3 * end] - cutpnt[1]) * n[1] + (v[14 + 3 * end] - cutpnt[2]) * n[2];
            if ((d[0] >= 0) == (d[1] >= 0)) continue;
            /* where the beam crosses the plane, against the rectangle */
            q = d[0] / (d[0] - d[1]);
            for (i = 0; i < 3; i++) r[i] = v[12 + i] + q * (v[15 + i] - v[12 + i]) - cutpnt[i];
            if (fabs(r[0] * a[0] + r[1] * a[1] + r[2] * a[2]) > length / 2 || fabs(r[0] * b[0] + r[1] * b[1] + r[2] * b[2]) > width / 2)
                continue;
            end = d[0] >= 0 ? 0 : 1;
            /* the end force and moment in global axes: local axis j has global components v[18 + 3 i + j] */
            for (i = 0; i < 6; i++) {
                g[i] = 0;
                for (j = 0; j < 3; j++) g[i] += v[18 + 3 * (i % 3) + j] * v[6 * end + 3 * (i / 3) + j];
            }
            for (i = 0; i < 3; i++) r[i] = v[12 + 3 * end + i] - cutpnt[i];
            g[3] += r[1] * g[2] - r[2] * g[1];
            g[4] += r[2] * g[0] - r[0] * g[2];
            g[5] += r[0] * g[1] - r[1] * g[0];
            y[s - startsn] += (float)g[direction - 1];
            (*warning)++;
        }
    }
}

void GetCutPlaneF(float *x, float *y, double *cutpnt, double *noffst, double *maoffst, float *length, float *width,
    int *direction, int *startsn, int *endsn, int *warning, int *nofkill)
{
    CutForce(x, y, cutpnt, noffst, maoffst, *length, *width, *direction, *startsn, *endsn, warning, NULL, 0);
}

void GetForceProfileF(float *x, float *y, double *cutpnt, double *noffst, double *maoffst, float *length, float *width,
    int *direction, int *startsn, int *endsn, int *warning, int *killlist, int *nofkill)
{
    CutForce(x, y, cutpnt, noffst, maoffst, *length, *width, *direction, *startsn, *endsn, warning, killlist, *nofkill);
}

/* Catenary z = a cosh(u) + c in the vertical plane through the end points A (index bottomNode - 1) and B (index
   topNode - 1), u the horizontal distance over a, a = H/w (H the horizontal tension, w the weight per length): the
   nofNodes interior points (the indices after A) at equal arc lengths. iop: 1 tension param1 at the top node (isag
   1 the taut catenary, 0 the slack one), 2 horizontal load param1, 3 length param1, 4 and 5 angle param1 (degrees)
   at the bottom and at the top node towards the top node, 6 a mooring line lying on the bottom at the lower end
   under horizontal force param1. errorCode: 0 done, 1 bad data, 2 no catenary, 3 option not available. */
static double D, Hgt, Ex, Ey, Goal;
static int TopIsB, Kind;

static double UA(double a) { return -(D / 2 - a * asinh(Hgt / (2 * a * sinh(D / (2 * a))))) / a; }

static double Equation(double la)
{
    double a = exp(la), uA = UA(a), uB = uA + D / a, slope;
    switch (Kind) {
    case 1: return a * cosh(TopIsB ? uB : uA) - Goal;
    case 3: return 2 * a * sinh(D / (2 * a)) - Goal;
    default:
        slope = TopIsB ? sinh(Kind == 5 ? uB : uA) : -sinh(Kind == 5 ? uA : uB);
        return atan(slope) - Goal;
    }
}

/* The a whose ln a, between lo and hi, is a root of Equation; NAN when it has the same sign at both. */
static double Bisect(double lo, double hi)
{
    double flo = Equation(lo), fhi = Equation(hi), mid, fm;
    int i;
    if (isnan(flo) || isnan(fhi) || flo * fhi > 0) return NAN;
    for (i = 0; i < 200; i++) {
        mid = (lo + hi) / 2;
        fm = Equation(mid);
        if (fm * flo > 0) { lo = mid; flo = fm; } else hi = mid;
    }
    return exp((lo + hi) / 2);
}

void GetCatenary(double *xx, double *yy, double *zz, int *bottomNode, int *topNode, int *nofNodes, int *nd,
    int *iop, int *isag, double *weight, double *param1, int *errorCode)
{
    int A = *bottomNode - 1, B = *topNode - 1, i, k;
    double lo, hi, l1, l2, m1, m2, gold = (sqrt(5) - 1) / 2, a = NAN, uA, uB, sA, sB, u, s;
    double dx = xx[B] - xx[A], dy = yy[B] - yy[A];
    D = sqrt(dx * dx + dy * dy);
    Hgt = zz[B] - zz[A];
    TopIsB = Hgt >= 0;
    Kind = *iop;
    *errorCode = 0;
    if (*weight <= 0 || (*param1 <= 0 && Kind != 4 && Kind != 5) || D <= 0) { *errorCode = 1; return; }
    Ex = dx / D;
    Ey = dy / D;
    lo = log(D / 600);
    hi = log(D * 1e7);
    switch (Kind) {
    case 1:
        /* the top tension over w has one minimum in a: the taut catenary lies above it, the slack one below */
        Goal = *param1 / *weight;
        l1 = lo;
        l2 = hi;
        for (i = 0; i < 200; i++) {
            m1 = l2 - gold * (l2 - l1);
            m2 = l1 + gold * (l2 - l1);
            if (Equation(m1) < Equation(m2)) l2 = m2; else l1 = m1;
        }
        if (Equation((l1 + l2) / 2) <= 0) a = *isag != 0 ? Bisect((l1 + l2) / 2, hi) : Bisect(lo, (l1 + l2) / 2);
        break;
    case 2:
        a = *param1 / *weight;
        break;
    case 3:
        Goal = *param1 * *param1 - Hgt * Hgt;
        if (Goal > D * D) { Goal = sqrt(Goal); a = Bisect(lo, hi); }
        break;
    case 4:
    case 5:
        Goal = *param1 * M_PI / 180;
        a = Bisect(lo, hi);
        break;
    case 6: {
        /* on the bottom from the lower end to the touch-down point (the vertex), hanging from there to the upper end */
        double h = fabs(Hgt), H = *param1 / *weight, laid = D - H * acosh(1 + h / H), total, r, dz;
        if (laid < 0) { *errorCode = 2; return; }
        total = laid + sqrt(h * h + 2 * h * H);
        for (i = 1; i <= *nofNodes; i++) {
            k = TopIsB ? A + i : B - i;
            s = total * i / (*nofNodes + 1);
            r = s <= laid ? s : laid + H * asinh((s - laid) / H);
            dz = s <= laid ? 0 : H * (cosh(asinh((s - laid) / H)) - 1);
            s = TopIsB ? r : D - r;
            xx[k] = xx[A] + s * Ex;
            yy[k] = yy[A] + s * Ey;
            zz[k] = (TopIsB ? zz[A] : zz[B]) + dz;
        }
        return;
    }
    default:
        *errorCode = 3;
        return;
    }
    if (isnan(a)) { *errorCode = 2; return; }
    uA = UA(a);
    uB = uA + D / a;
    sA = sinh(uA);
    sB = sinh(uB);
    for (i = 1; i <= *nofNodes; i++) {
        /* equal arc lengths: the arc from the vertex is a sinh(u) */
        u = asinh(sA + (sB - sA) * i / (*nofNodes + 1));
        s = a * (u - uA);
        xx[A + i] = xx[A] + s * Ex;
        yy[A + i] = yy[A] + s * Ey;
        zz[A + i] = zz[A] + a * (cosh(u) - cosh(uA));
    }
}
