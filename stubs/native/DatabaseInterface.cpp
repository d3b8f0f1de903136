// STAND-IN for DatabaseInterface.dll, the native database engine that Database.NativeMethods
// calls. The engine itself can't be had here; this is a plain file-backed store with only the
// entry points that DBManager and MapManager call, in the signatures they declare. Strings cross
// as UTF-16 (CharSet.Unicode).
//
// A database is a folder of plain text files (tab separated), so a database folder copied to or
// from the handheld is still a database:
//   maps.txt       one line per map: id, deleted (0/1), type (1 range-row, 2 four-row, 3 2D),
//                  name, description
//   map<id>.txt    the map's plots: first line the identifier names, then one line per plot
//   traits.txt     the master trait list, one imported line per trait (id = line number)
//   templates.txt  the trait templates, likewise
// A map database (isMapDatabase 1) holds one map with id 0.
//
// Files read:
//   map file (ImportRRMap/Import4RowMap): format 1 CSV, 2 tab-separated TXT; first line the
//     identifier names, then one line per plot. The range and row columns are counted from 1 and
//     are kept as the identifiers "Range" and "Row".
//   2D map file (Import2DMap/Get2DMapDimensions): first line the identifier names, tab
//     separated; then one line per range (range 1 first) of tab-separated cells, one cell per
//     row (row 1 first), each cell the plot's identifier values separated by commas. An empty
//     cell is no plot.
//   trait list / templates: each non-empty line's first field (CSV or tab) is the name.
//   .def file (GetDefFileInfo): lines "Key=Value" with the keys MapName, MapDescription,
//     RowsWide, RangesDeep, RowIncrement, RangeIncrement, StartRow, StartRange, RowColumn,
//     RangeColumn.
#include <algorithm>
#include <cstdio>
#include <fstream>
#include <map>
#include <set>
#include <sstream>
#include <string>
#include <vector>
#include <sys/stat.h>

typedef char16_t WCH;
typedef std::vector<std::string> Row;

enum { SUCCESS = 0, INVALID_HANDLE = 109, INVALID_RANGE = 134, INVALID_ROW = 135,
       INVALID_DATABASE_PATH = 802, FILE_NOT_FOUND = 804, INVALID_HEADER = 805,
       BAD_DATA_FILE = 807, DUPLICATE_MAP = 12801, MAP_NOT_EXIST = 12806 };

struct MapEntry { int id; int deleted; int type; std::string name, description; };

struct Db
{
    std::string folder;
    std::vector<MapEntry> maps;
    std::vector<std::string> traits, templates;
};

// ---- strings and files -------------------------------------------------------------------

static std::string U8(const WCH *s)
{
    std::string out;
    if (!s) return out;
    for (; *s; ++s)
    {
        unsigned c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80) out += (char)c;
        else if (c < 0x800) { out += (char)(0xC0 | c >> 6); out += (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { out += (char)(0xE0 | c >> 12); out += (char)(0x80 | (c >> 6 & 0x3F)); out += (char)(0x80 | (c & 0x3F)); }
        else { out += (char)(0xF0 | c >> 18); out += (char)(0x80 | (c >> 12 & 0x3F)); out += (char)(0x80 | (c >> 6 & 0x3F)); out += (char)(0x80 | (c & 0x3F)); }
    }
    return out;
}

static std::u16string U16(const std::string &s)
{
    std::u16string out;
    for (size_t i = 0; i < s.size();)
    {
        unsigned char b = s[i];
        unsigned c; int n;
        if (b < 0x80) { c = b; n = 1; }
        else if (b >> 5 == 6) { c = b & 0x1F; n = 2; }
        else if (b >> 4 == 14) { c = b & 0x0F; n = 3; }
        else { c = b & 0x07; n = 4; }
        for (int k = 1; k < n && i + k < s.size(); ++k) c = c << 6 | (s[i + k] & 0x3F);
        i += n;
        if (c >= 0x10000) { c -= 0x10000; out += (WCH)(0xD800 + (c >> 10)); out += (WCH)(0xDC00 + (c & 0x3FF)); }
        else out += (WCH)c;
    }
    return out;
}

// Copies text into a caller's buffer; a buffer of unknown size is given the text's own length.
static void Put(WCH *buffer, const std::string &text)
{
    if (!buffer) return;
    std::u16string w = U16(text);
    std::copy(w.begin(), w.end(), buffer);
    buffer[w.size()] = 0;
}

static std::string PathOf(const WCH *s)
{
    std::string p = U8(s);
    std::replace(p.begin(), p.end(), '\\', '/');
    return p;
}

static std::string Join(const std::string &folder, const std::string &name)
{
    if (folder.empty() || folder.back() == '/') return folder + name;
    return folder + "/" + name;
}

static bool IsDir(const std::string &p) { struct stat st; return stat(p.c_str(), &st) == 0 && S_ISDIR(st.st_mode); }
static bool IsFile(const std::string &p) { struct stat st; return stat(p.c_str(), &st) == 0 && S_ISREG(st.st_mode); }

static void MakeDirs(const std::string &p)
{
    for (size_t i = 1; i <= p.size(); ++i)
        if (i == p.size() || p[i] == '/') mkdir(p.substr(0, i).c_str(), 0777);
}

static std::vector<std::string> ReadLines(const std::string &path)
{
    std::vector<std::string> lines;
    std::ifstream in(path.c_str());
    std::string line;
    while (std::getline(in, line))
    {
        if (!line.empty() && line.back() == '\r') line.pop_back();
        if (lines.empty() && line.compare(0, 3, "\xEF\xBB\xBF") == 0) line = line.substr(3);
        lines.push_back(line);
    }
    return lines;
}

static void WriteLines(const std::string &path, const std::vector<std::string> &lines)
{
    std::ofstream out(path.c_str(), std::ios::trunc);
    for (const std::string &l : lines) out << l << "\n";
}

static Row Split(const std::string &line, char sep)
{
    Row fields;
    std::string field;
    std::istringstream in(line);
    while (std::getline(in, field, sep)) fields.push_back(field);
    if (line.empty() || line.back() == sep) fields.push_back("");
    return fields;
}

static std::string JoinRow(const Row &row, char sep)
{
    std::string out;
    for (size_t i = 0; i < row.size(); ++i) out += (i ? std::string(1, sep) : "") + row[i];
    return out;
}

static char SeparatorOf(int format) { return format == 2 ? '\t' : ','; }

static char SeparatorOfFile(const std::string &path)
{
    std::string ext = path.size() > 4 ? path.substr(path.size() - 4) : "";
    std::transform(ext.begin(), ext.end(), ext.begin(), ::tolower);
    return ext == ".txt" ? '\t' : ',';
}

static std::string Trim(const std::string &s)
{
    size_t b = s.find_first_not_of(" \t\""), e = s.find_last_not_of(" \t\"");
    return b == std::string::npos ? "" : s.substr(b, e - b + 1);
}

// ---- the store ---------------------------------------------------------------------------

static void Load(Db *db)
{
    db->maps.clear();
    for (const std::string &line : ReadLines(Join(db->folder, "maps.txt")))
    {
        Row f = Split(line, '\t');
        if (f.size() < 5) continue;
        db->maps.push_back(MapEntry{ atoi(f[0].c_str()), atoi(f[1].c_str()), atoi(f[2].c_str()), f[3], f[4] });
    }
    db->traits = ReadLines(Join(db->folder, "traits.txt"));
    db->templates = ReadLines(Join(db->folder, "templates.txt"));
}

static void SaveMaps(Db *db)
{
    std::vector<std::string> lines;
    for (const MapEntry &m : db->maps)
        lines.push_back(std::to_string(m.id) + "\t" + std::to_string(m.deleted) + "\t" + std::to_string(m.type) + "\t" + m.name + "\t" + m.description);
    WriteLines(Join(db->folder, "maps.txt"), lines);
}

static std::string PlotFile(Db *db, int mapId) { return Join(db->folder, "map" + std::to_string(mapId) + ".txt"); }

static MapEntry *FindMap(Db *db, int mapId)
{
    for (MapEntry &m : db->maps) if (m.id == mapId && !m.deleted) return &m;
    return nullptr;
}

static std::vector<std::string> Names(const std::vector<std::string> &lines)
{
    std::vector<std::string> names;
    for (const std::string &l : lines) names.push_back(Trim(Split(l, l.find('\t') != std::string::npos ? '\t' : ',')[0]));
    return names;
}

// Adds or fills map mapId (-1: a new map) with the given plots.
static int StoreMap(Db *db, int mapId, const std::string &name, const std::string &description, int type,
                    const Row &header, const std::vector<Row> &plots)
{
    Load(db);
    if (mapId < 0)
    {
        for (const MapEntry &m : db->maps) if (!m.deleted && m.name == name) return DUPLICATE_MAP;
        mapId = 0;
        for (const MapEntry &m : db->maps) mapId = std::max(mapId, m.id + 1);
    }
    db->maps.erase(std::remove_if(db->maps.begin(), db->maps.end(), [&](const MapEntry &m) { return m.id == mapId; }), db->maps.end());
    db->maps.push_back(MapEntry{ mapId, 0, type, name, description });
    std::vector<std::string> lines{ JoinRow(header, '\t') };
    for (const Row &p : plots) lines.push_back(JoinRow(p, '\t'));
    WriteLines(PlotFile(db, mapId), lines);
    SaveMaps(db);
    return SUCCESS;
}

static int ImportColumnMap(const WCH *file, int format, int mapId, const WCH *name, const WCH *description,
                           int rowCol, int rangeCol, int deleteFiles, void *handle, int type)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    std::string path = PathOf(file);
    if (!IsFile(path)) return FILE_NOT_FOUND;
    std::vector<std::string> lines = ReadLines(path);
    char sep = SeparatorOf(format);
    if (lines.empty()) return INVALID_HEADER;
    Row header = Split(lines[0], sep);
    for (std::string &h : header) { h = Trim(h); if (h.empty()) return INVALID_HEADER; }
    if (rangeCol < 1 || rangeCol > (int)header.size()) return INVALID_RANGE;
    if (rowCol < 1 || rowCol > (int)header.size() || rowCol == rangeCol) return INVALID_ROW;
    header[rangeCol - 1] = "Range";
    header[rowCol - 1] = "Row";
    std::vector<Row> plots;
    for (size_t i = 1; i < lines.size(); ++i)
    {
        if (Trim(lines[i]).empty()) continue;
        Row plot = Split(lines[i], sep);
        for (std::string &v : plot) v = Trim(v);
        plot.resize(header.size());
        plots.push_back(plot);
    }
    int rc = StoreMap(db, mapId, U8(name), U8(description), type, header, plots);
    if (rc == SUCCESS && deleteFiles) remove(path.c_str());
    return rc;
}

static int Read2DMap(const std::string &path, Row &ids, std::vector<Row> &plots, int &ranges, int &rows)
{
    if (!IsFile(path)) return FILE_NOT_FOUND;
    std::vector<std::string> lines = ReadLines(path);
    if (lines.empty()) return BAD_DATA_FILE;
    ids = Split(lines[0], '\t');
    for (std::string &id : ids) { id = Trim(id); if (id.empty()) return BAD_DATA_FILE; }
    ranges = rows = 0;
    for (size_t i = 1; i < lines.size(); ++i)
    {
        if (Trim(lines[i]).empty()) continue;
        ++ranges;
        Row cells = Split(lines[i], '\t');
        rows = std::max(rows, (int)cells.size());
        for (size_t c = 0; c < cells.size(); ++c)
        {
            if (Trim(cells[c]).empty()) continue;
            Row plot{ std::to_string(ranges), std::to_string(c + 1) };
            Row values = Split(cells[c], ',');
            values.resize(ids.size());
            for (std::string &v : values) plot.push_back(Trim(v));
            plots.push_back(plot);
        }
    }
    return ids.empty() ? BAD_DATA_FILE : SUCCESS;
}

static int ImportList(int format, const WCH *file, int deleteFiles, void *handle, bool traits)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    std::string path = PathOf(file);
    if (!IsFile(path)) return FILE_NOT_FOUND;
    std::vector<std::string> kept;
    std::set<std::string> names;
    for (const std::string &line : ReadLines(path))
    {
        std::string name = Trim(Split(line, SeparatorOf(format))[0]);
        if (name.empty() || !names.insert(name).second) continue;
        Row fields = Split(line, SeparatorOf(format));
        for (std::string &f : fields) f = Trim(f);
        kept.push_back(JoinRow(fields, '\t'));
    }
    // A trait list replaces the traits and with them the templates built on them.
    if (traits) WriteLines(Join(db->folder, "traits.txt"), kept);
    WriteLines(Join(db->folder, "templates.txt"), traits ? std::vector<std::string>() : kept);
    if (deleteFiles) remove(path.c_str());
    return SUCCESS;
}

static int ListSize(const std::vector<std::string> &names, int *count, int *length)
{
    std::string all;
    for (const std::string &n : names) all += n + ",";
    *count = (int)names.size();
    *length = (int)U16(all).size() + 1;
    return SUCCESS;
}

static int ListFill(const std::vector<std::string> &names, const std::vector<int> &ids, int *outIds, WCH *outNames)
{
    std::string all;
    for (size_t i = 0; i < names.size(); ++i) { all += names[i] + ","; if (outIds) outIds[i] = ids[i]; }
    Put(outNames, all);
    return SUCCESS;
}

static std::vector<int> LineIds(size_t n)
{
    std::vector<int> ids;
    for (size_t i = 0; i < n; ++i) ids.push_back((int)i + 1);
    return ids;
}

static void ExportLines(int format, const std::string &path, const std::vector<std::string> &lines, const int *ids, int count)
{
    std::vector<std::string> out;
    for (int i = 0; i < count; ++i)
        if (ids[i] >= 1 && ids[i] <= (int)lines.size())
            out.push_back(JoinRow(Split(lines[ids[i] - 1], '\t'), SeparatorOf(format)));
    WriteLines(path, out);
}

static int Number(const std::string &s, bool &ok)
{
    char *end = nullptr;
    long v = strtol(s.c_str(), &end, 10);
    ok = ok && !s.empty() && *end == 0;
    return (int)v;
}

// Count, first value and smallest step of the distinct numbers in a column.
static void Spread(std::vector<int> values, int &count, int &start, int &step)
{
    std::sort(values.begin(), values.end());
    values.erase(std::unique(values.begin(), values.end()), values.end());
    count = (int)values.size();
    start = values.empty() ? 0 : values[0];
    step = values.size() > 1 ? values[1] - values[0] : 1;
    for (size_t i = 2; i < values.size(); ++i) step = std::min(step, values[i] - values[i - 1]);
}

// ---- entry points ------------------------------------------------------------------------

extern "C" {

int InitDatabase(const WCH *logFilePath, const WCH *databaseFolder, int isMapDatabase, void **handle)
{
    *handle = nullptr;
    std::string folder = PathOf(databaseFolder);
    if (folder.empty() || !IsDir(folder)) return INVALID_DATABASE_PATH;
    Db *db = new Db();
    db->folder = folder;
    Load(db);
    *handle = db;
    return SUCCESS;
}

int CreateDatabase(const WCH *logFilePath, const WCH *databaseFolder, int isMapDatabase, void **handle)
{
    std::string folder = PathOf(databaseFolder);
    if (folder.empty()) { *handle = nullptr; return INVALID_DATABASE_PATH; }
    MakeDirs(folder);
    return InitDatabase(logFilePath, databaseFolder, isMapDatabase, handle);
}

int CloseDataBase(void *handle)
{
    if (!handle) return INVALID_HANDLE;
    delete (Db *)handle;
    return SUCCESS;
}

int GetFieldMapsSize(int *count, int *length, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    std::vector<std::string> names;
    for (const MapEntry &m : db->maps) if (!m.deleted) names.push_back(m.name);
    return ListSize(names, count, length);
}

int GetFieldMaps(int *ids, WCH *names, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    std::vector<std::string> mapNames;
    std::vector<int> mapIds;
    for (const MapEntry &m : db->maps) if (!m.deleted) { mapNames.push_back(m.name); mapIds.push_back(m.id); }
    return ListFill(mapNames, mapIds, ids, names);
}

int GetMasterTraitListSize(int *count, int *length, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    return ListSize(Names(db->traits), count, length);
}

int GetMasterTraitList(int *ids, WCH *names, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    return ListFill(Names(db->traits), LineIds(db->traits.size()), ids, names);
}

int GetTraitTemplatesSize(int *count, int *length, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    return ListSize(Names(db->templates), count, length);
}

int GetTraitTemplates(int *ids, WCH *names, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    return ListFill(Names(db->templates), LineIds(db->templates.size()), ids, names);
}

int GetNumOfAlreadyExistingTraits(void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return -1;
    Load(db);
    return (int)db->traits.size();
}

int GetNumOfAlreadyExistingTemplates(void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return -1;
    Load(db);
    return (int)db->templates.size();
}

// The caller's buffers hold 1000 * 256 characters each: only whole entries that fit are written.
int GetMapIDs(int mapId, WCH *idNames, WCH *identIds, void *handle)
{
    const size_t capacity = 1000 * 256;
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    if (!FindMap(db, mapId)) return MAP_NOT_EXIST;
    std::vector<std::string> lines = ReadLines(PlotFile(db, mapId));
    Row header = lines.empty() ? Row() : Split(lines[0], '\t');
    std::string names, numbers;
    for (size_t i = 0; i < header.size(); ++i)
    {
        std::string n = names + header[i] + ",", k = numbers + std::to_string(i) + ",";
        if (U16(n).size() >= capacity || k.size() >= capacity) break;
        names = n;
        numbers = k;
    }
    Put(idNames, names);
    Put(identIds, numbers);
    return SUCCESS;
}

int ImportRRMap(const WCH *file, int format, int mapId, const WCH *name, const WCH *description, int rowsWide, int rangesDeep,
                int rowInc, int rangeInc, int startRow, int startRange, int rowCol, int rangeCol, int deleteFiles, void *handle)
{
    return ImportColumnMap(file, format, mapId, name, description, rowCol, rangeCol, deleteFiles, handle, 1);
}

int Import4RowMap(const WCH *file, int format, int mapId, const WCH *name, const WCH *description, int rowsWide, int rangesDeep,
                  int rowInc, int rangeInc, int startRow, int startRange, int rowCol, int rangeCol, int deleteFiles, void *handle)
{
    return ImportColumnMap(file, format, mapId, name, description, rowCol, rangeCol, deleteFiles, handle, 2);
}

int Get2DMapDimensions(const WCH *file, int *ranges, int *rows, int *numOfIds)
{
    Row ids;
    std::vector<Row> plots;
    *ranges = *rows = *numOfIds = 0;
    int rc = Read2DMap(PathOf(file), ids, plots, *ranges, *rows);
    if (rc == SUCCESS) *numOfIds = (int)ids.size();
    return rc;
}

int Import2DMap(const WCH *file, int mapId, const WCH *name, const WCH *description, int rowsWide, int rangesDeep,
                int numOfIds, int deleteFiles, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    std::string path = PathOf(file);
    Row ids;
    std::vector<Row> plots;
    int ranges, rows;
    int rc = Read2DMap(path, ids, plots, ranges, rows);
    if (rc != SUCCESS) return rc;
    ids.insert(ids.begin(), { "Range", "Row" });
    rc = StoreMap(db, mapId, U8(name), U8(description), 3, ids, plots);
    if (rc == SUCCESS && deleteFiles) remove(path.c_str());
    return rc;
}

int ImportTraits(int format, const WCH *file, int deleteFiles, void *handle)
{
    return ImportList(format, file, deleteFiles, handle, true);
}

int ImportTemplates(int format, const WCH *file, int deleteFiles, void *handle)
{
    return ImportList(format, file, deleteFiles, handle, false);
}

// One file per map in the folder, named after the map, holding the chosen identifiers as
// columns in the order given and one line per plot.
void ExportMultiMapsMultiIDs(int exportAll, int *isFourRow, int format, const WCH *exportToPath, int *maps, int numOfMaps,
                             int *idsPerMap, int *identifiers, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return;
    Load(db);
    std::string folder = PathOf(exportToPath);
    char sep = SeparatorOf(format);
    int next = 0;
    for (int i = 0; i < numOfMaps; ++i)
    {
        const int *chosen = identifiers + next;
        int count = idsPerMap[i];
        next += count;
        MapEntry *map = FindMap(db, maps[i]);
        if (!map) continue;
        std::vector<std::string> lines = ReadLines(PlotFile(db, map->id)), out;
        for (const std::string &line : lines)
        {
            Row all = Split(line, '\t'), picked;
            for (int k = 0; k < count; ++k)
                picked.push_back(chosen[k] >= 0 && chosen[k] < (int)all.size() ? all[chosen[k]] : "");
            out.push_back(JoinRow(picked, sep));
        }
        WriteLines(Join(folder, map->name + (format == 2 ? ".txt" : ".csv")), out);
    }
}

void ExportMultiTraits(int format, const WCH *file, int *traits, int count, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return;
    Load(db);
    ExportLines(format, PathOf(file), db->traits, traits, count);
}

void ExportMultiTemplates(int format, const WCH *file, int *templates, int count, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return;
    Load(db);
    ExportLines(format, PathOf(file), db->templates, templates, count);
}

int MarkMapAsDeleted(int mapId, void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    MapEntry *map = FindMap(db, mapId);
    if (!map) return MAP_NOT_EXIST;
    map->deleted = 1;
    SaveMaps(db);
    return SUCCESS;
}

int CompactDatabase(void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return INVALID_HANDLE;
    Load(db);
    for (const MapEntry &m : db->maps) if (m.deleted) remove(PlotFile(db, m.id).c_str());
    db->maps.erase(std::remove_if(db->maps.begin(), db->maps.end(), [](const MapEntry &m) { return m.deleted != 0; }), db->maps.end());
    SaveMaps(db);
    return SUCCESS;
}

// The clean-up a plain store has: plot files that no map owns are removed.
void CleanDatabase(void *handle)
{
    Db *db = (Db *)handle;
    if (!db) return;
    Load(db);
    std::set<std::string> owned;
    for (const MapEntry &m : db->maps) owned.insert(PlotFile(db, m.id));
    for (int id = 0; id < 10000; ++id)
    {
        std::string file = PlotFile(db, id);
        if (!owned.count(file) && IsFile(file)) remove(file.c_str());
    }
}

int GetDefFileInfo(const WCH *fullPath, WCH *mapName, WCH *mapDescription, int *rowsWide, int *rangesDeep, int *rowInc,
                   int *rangeInc, int *startRow, int *startRange, int *rowCol, int *rangeCol)
{
    std::string path = PathOf(fullPath);
    std::string ext = path.size() > 4 ? path.substr(path.size() - 4) : "";
    std::transform(ext.begin(), ext.end(), ext.begin(), ::tolower);
    *rowsWide = *rangesDeep = *rowInc = *rangeInc = *startRow = *startRange = *rowCol = *rangeCol = 0;
    if (ext != ".def" || !IsFile(path)) return 0;
    std::map<std::string, std::string> values;
    for (const std::string &line : ReadLines(path))
    {
        size_t eq = line.find('=');
        if (eq != std::string::npos) values[Trim(line.substr(0, eq))] = Trim(line.substr(eq + 1));
    }
    std::string name = values["MapName"].substr(0, 499), description = values["MapDescription"].substr(0, 499);
    Put(mapName, name);
    Put(mapDescription, description);
    *rowsWide = atoi(values["RowsWide"].c_str());
    *rangesDeep = atoi(values["RangesDeep"].c_str());
    *rowInc = atoi(values["RowIncrement"].c_str());
    *rangeInc = atoi(values["RangeIncrement"].c_str());
    *startRow = atoi(values["StartRow"].c_str());
    *startRange = atoi(values["StartRange"].c_str());
    *rowCol = atoi(values["RowColumn"].c_str());
    *rangeCol = atoi(values["RangeColumn"].c_str());
    return 1;
}

// Ranges deep, rows wide, increments and starting range/row from the map file's range and row
// columns (counted from 1); all 0 when those columns don't hold whole numbers.
void GetMapInfoFromMap(const WCH *fileName, int rangeCol, int rowCol, int *rangesDeep, int *rowsWide, int *rangeInc,
                       int *rowInc, int *startRow, int *startRange)
{
    *rangesDeep = *rowsWide = *rangeInc = *rowInc = *startRow = *startRange = 0;
    std::string path = PathOf(fileName);
    std::vector<std::string> lines = ReadLines(path);
    std::vector<int> ranges, rows;
    bool ok = rangeCol >= 1 && rowCol >= 1;
    for (size_t i = 1; i < lines.size() && ok; ++i)
    {
        if (Trim(lines[i]).empty()) continue;
        Row f = Split(lines[i], SeparatorOfFile(path));
        if ((int)f.size() < std::max(rangeCol, rowCol)) { ok = false; break; }
        ranges.push_back(Number(Trim(f[rangeCol - 1]), ok));
        rows.push_back(Number(Trim(f[rowCol - 1]), ok));
    }
    if (!ok) return;
    Spread(ranges, *rangesDeep, *startRange, *rangeInc);
    Spread(rows, *rowsWide, *startRow, *rowInc);
}

}
