/*
 * Works on a Revit document in two ways: one method makes sure a named family type exists and
 * fills its shared type parameters, and the other writes a semicolon-separated report of placed
 * family types. LoadFamilyType finds or loads the family, reuses a matching type or duplicates any
 * type of the family under the requested name, and sets listed shared parameters from the caller's
 * Param list in one transaction. Report groups placed instances by type, makes one column per
 * distinct shared parameter found on those types, and writes one row per type to a CSV file. The
 * two methods share no state.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClassDefinitions;

namespace PelroRio
{
    public static class PelroRio
    {
        /// <summary>
        /// Returns an existing or newly created type of the family, or null when the family still
        /// has no type after the load step.
        /// </summary>
        public static FamilySymbol LoadFamilyType(Document document, string spPath, string familyPath, string familyName, string familyType, List<Param> typeParameters)
        {
            FilteredElementCollector collector = new FilteredElementCollector(document);
            // Names are matched as substrings, so familyName "Pipe" also matches a family named
            // "Pipe Fitting", and the first family the collector yields is taken.
            IEnumerable<Family> families = collector.OfClass(typeof(Family)).Cast<Family>().Where(f => f.Name.Contains(familyName));
            Family family = families.FirstOrDefault();
            // The family is loaded only when no family name contains familyName, and the load runs
            // in its own committed transaction because the document can only be changed inside
            // one.
            if (family == null)
            {
                using (var transaction = new Transaction(document))
                {
                    transaction.Start("Load Family");
                    document.LoadFamily(familyPath, out family);
                    transaction.Commit();
                }
            }

            // Filters added to a collector stay on it, so each query starts from a new collector.
            FilteredElementCollector collector2 = new FilteredElementCollector(document);
            IEnumerable<FamilySymbol> familyTypes = collector2.OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Where(fs => fs.Name.Contains(familyType) && fs.FamilyName.Contains(familyName));
            FamilySymbol fSymbol = familyTypes.FirstOrDefault();
            // A type whose name already contains familyType is returned as it is, and nothing from
            // typeParameters is written to it.
            if (fSymbol != null) return fSymbol;
            FilteredElementCollector collector3 = new FilteredElementCollector(document);
            IEnumerable<FamilySymbol> familyTypes2 = collector3.OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Where(f => f.FamilyName.Contains(familyName));
            // Any type of the family serves as the template for Duplicate; when the family could not
            // be loaded or holds no type, there is none and null is returned.
            fSymbol = familyTypes2.FirstOrDefault();
            if (fSymbol == null) return null;
            // Duplication, parameter writing and activation share this transaction, so they are
            // committed together.
            using (var typeTransaction = new Transaction(document))
            {
                typeTransaction.Start("New type");
                fSymbol = fSymbol.Duplicate(familyType) as FamilySymbol;
                // The application's shared parameter file is switched to spPath when it differs
                // and is not switched back, so the application keeps spPath after this call.
                string sp = document.Application.SharedParametersFilename;
                if (sp != spPath) document.Application.SharedParametersFilename = spPath;
                DefinitionFile defFile = document.Application.OpenSharedParameterFile();
                DefinitionGroups groups = defFile.Groups;
                // Only definitions whose GUID is in this list of eleven are written, and every
                // other shared parameter of the new type is left untouched.
                List<Guid> defGUIDs = new List<Guid>();
                Guid.TryParse("f323f1bd-958a-4e14-8898-24802dfb9a96", out var GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("8d2ea092-adac-4b7b-91a6-367603e180ce", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("5dbcad2a-8728-4c0a-b42d-acd234dbd890", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("165adec3-1196-4ab9-8c27-00fad4d04874", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("9e3149c6-22f6-42c1-88d7-1790f1d1e472", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("b95a6910-bddc-46c2-bc8d-5f05d027c6ff", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("774016d9-f896-4447-b94e-bd64ce295cfc", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("3190cd34-b231-4d93-a870-ffa47a77c5b4", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("881bf545-5eac-441e-9d12-10f3e7abd1a7", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("8af6dc47-657f-4496-b43a-0499cd6aef91", out GUID0);
                defGUIDs.Add(GUID0);
                Guid.TryParse("8f710be6-6734-4a19-af21-6d6c4892e0df", out GUID0);
                defGUIDs.Add(GUID0);
                // Walks every definition in the shared parameter file, and a listed GUID is
                // written only when the new type has that parameter and typeParameters holds a
                // Param with the same ParameterId; otherwise it is skipped without error.
                foreach (DefinitionGroup group in groups)
                {
                    foreach (ExternalDefinition def in group.Definitions)
                    {
                        if (defGUIDs.Contains(def.GUID))
                        {
                            Param p = typeParameters.Where(param => param.ParameterId == def.GUID).FirstOrDefault();
                            Parameter typeParam = fSymbol.get_Parameter(def.GUID);
                            if (typeParam != null && p != null)
                            {
                                // StringType passes Value straight to Set, while DecimalType
                                // converts from the parameter's display unit to internal units, so
                                // 100 with a millimetre display unit is stored as about 0.328
                                // feet; any other ValType leaves the parameter unchanged.
                                switch (p.Type)
                                {
                                    case ValType.StringType:
                                        typeParam.Set(p.Value);
                                        break;
                                    case ValType.IntType:
                                        // GUID0 holds the last GUID parsed above, so only that
                                        // field takes the number as a plain integer; every other
                                        // IntType field goes through unit conversion.
                                        if (def.GUID == GUID0) typeParam.Set(Convert.ToInt32(p.Value));
                                        else typeParam.Set(UnitUtils.ConvertToInternalUnits(Convert.ToInt32(p.Value), typeParam.DisplayUnitType));
                                        break;
                                    case ValType.DecimalType:
                                        typeParam.Set(UnitUtils.ConvertToInternalUnits(Convert.ToDouble(p.Value), typeParam.DisplayUnitType));
                                        break;
                                }
                            }
                        }
                    }

                }
                // Revit needs an active type before instances of it can be placed.
                if (!fSymbol.IsActive) fSymbol.Activate();
                typeTransaction.Commit();
            }

            return fSymbol;
        }

        /// <summary>
        /// Returns the number of family types written, which is 0 when no placed instance has a
        /// type carrying the codeBIMGuid parameter, and in that case no file is written.
        /// </summary>
        public static int Report(Document document, string path)
        {
            // With no path given, the report goes to ixberia.csv on the user's desktop.
            if (string.IsNullOrEmpty(path)) path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\ixberia.csv";
            string csv = "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            ArrayList definitions = new ArrayList();
            Guid.TryParse("668f9c47-f2ce-4b3f-ab63-f61f302f50a2", out var codeBIMGuid);
            FilteredElementCollector collector1 = new FilteredElementCollector(document);
            // Each group of instances sharing a type becomes one report row with its instance
            // count, sorted by family name; the query is deferred and runs again at each Count and
            // foreach below.
            var ixberiaTypes = collector1.OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>().Where(x => x.Symbol.get_Parameter(codeBIMGuid) != null)
                .GroupBy(
                ixberiaInstance => ixberiaInstance.Symbol.Id, (ixberiaTypeId, elements) => new
                {
                    familyTypeId = ixberiaTypeId,
                    typeName = elements.FirstOrDefault().Symbol.Name,
                    type = elements.FirstOrDefault().Symbol,
                    familyName = elements.FirstOrDefault().Symbol.FamilyName,
                    instanceCount = elements.Count()
                })
                .OrderBy(fT => fT.familyName);
            int typeCount = ixberiaTypes.Count();
            if (typeCount == 0) return 0;
            csv = "Family;Type;Instances";

            // Collects shared parameter GUIDs over all reported types in first-seen order, which
            // fixes both header order and the field order of every row; ArrayList.Contains
            // compares boxed Guids by value, so a parameter found on several types gives one
            // column, and a parameter with an empty name gets none.
            foreach (var ixberiaType in ixberiaTypes)
            {
                ParameterSet ps = ixberiaType.type.Parameters;
                foreach (Parameter p in ps)
                {
                    if (!p.IsShared) continue;
                    if (definitions.Contains(p.GUID)) continue;
                    if (string.IsNullOrEmpty(p.Definition.Name)) continue;
                    definitions.Add(p.GUID);
                    csv = csv + ";" + p.Definition.Name;
                }
            }
            sb.AppendLine(csv);
            foreach (var ixberiaType in ixberiaTypes)
            {
                string row = "";
                ParameterSet ps = ixberiaType.type.Parameters;

                // Every column gives each row a field, left empty when the type lacks that
                // parameter or its value kind is not handled below, so all rows have as many
                // fields as the header.
                foreach (Guid guid in definitions)
                {
                    string val = "";

                    foreach (Parameter p in ps)
                    {
                        if (!p.IsShared) continue;
                        if (p.GUID != guid) continue;

                        // Doubles and integers become text with the current culture, so the
                        // decimal separator follows the user's settings, and a stored temperature
                        // of 293.15 kelvin comes out as about 20.
                        if (p.StorageType == StorageType.String)
                        {
                            val = p.AsString();
                        }
                        else if (p.StorageType == StorageType.Double)
                        {
                            // Temperature values are stored in kelvin and written in degrees Celsius,
                            // instead of going through the general unit conversion.
                            if (p.Definition.ParameterType == ParameterType.HVACTemperature) val = Convert.ToString(p.AsDouble() - 273.15);
                            else if ((int)p.Definition.ParameterType == 140) val = Convert.ToString(p.AsDouble() - 273.15);
                            else val = Convert.ToString(UnitUtils.ConvertFromInternalUnits(p.AsDouble(), p.GetUnitTypeId()));
                        }
                        else if (p.StorageType == StorageType.Integer)
                        {
                            val = Convert.ToString(p.AsInteger());
                        }
                        else if (p.StorageType == StorageType.ElementId)
                        {
                            // Among ElementId parameters only materials are reported, by name, and
                            // other ids or ids that don't resolve to a Material leave the field
                            // empty.
                            if (p.Definition.ParameterType == ParameterType.Material)
                            {
                                Material mat = document.GetElement(p.AsElementId()) as Material;
                                if (mat != null) val = mat.Name;
                            }
                        }
                    }
                    row = row + ";" + val;
                }

                // The row string already begins with a semicolon, so it joins directly after the
                // instance count.
                sb.AppendLine(ixberiaType.familyName + ";" + ixberiaType.typeName + ";" + ixberiaType.instanceCount.ToString() + row);

            }
            // Encoding.UTF8 writes a byte-order mark at the start, and an existing file at path is
            // overwritten.
            File.WriteAllText(path, sb.ToString(), System.Text.Encoding.UTF8);
            return ixberiaTypes.Count();
        }
    }
}
