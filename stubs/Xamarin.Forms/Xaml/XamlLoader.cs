// Stand-in for Xamarin.Forms.Xaml: the run-time XAML loader (LoadFromXaml) that builds an element tree into an existing root.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Xaml
{
    public static class Extensions
    {
        /// <summary>
        /// Only this string overload exists in the stub; Xamarin.Forms also offers an overload
        /// taking the calling Type, which looks the XAML up among the assembly's resources.
        /// </summary>
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, string xaml)
        {
            new XamlLoader(view).Load(xaml);
            return view;
        }
    }

    internal sealed class XamlLoader
    {
        private const string FormsNamespace = "http://xamarin.com/schemas/2014/forms";
        /// <summary>
        /// Only the 2009 XAML language namespace is recognised as x: here; Xamarin.Forms also
        /// accepts the 2006 one, so attributes such as Name or Key under a 2006 prefix are not
        /// treated as x: attributes by this loader.
        /// </summary>
        private static readonly string[] XNamespaces = { "http://schemas.microsoft.com/winfx/2009/xaml" };
        private static readonly ConcurrentDictionary<string, Type> TypeCache = new ConcurrentDictionary<string, Type>();
        private static readonly object AssembliesLock = new object();
        private static readonly HashSet<Assembly> LoadedClosures = new HashSet<Assembly>();
        private static readonly object Skip = new object();

        private readonly object root;
        private string className = "?";

        // Where names are registered and x:Reference looks (a template has its own, inside the file's).
        private sealed class Scope
        {
            public INameScope Names;
            public Scope Outer;
        }

        // The objects being built, outermost first (StaticResource looks through their resources).
        private sealed class Context
        {
            public Scope Scope;
            public List<object> Parents;
        }

        public XamlLoader(object root)
        {
            this.root = root ?? throw new ArgumentNullException(nameof(root));
        }

        public void Load(string xaml)
        {
            XDocument document;
            try
            {
                document = XDocument.Parse(xaml, LoadOptions.SetLineInfo);
            }
            catch (XmlException exception)
            {
                throw new XamlParseException("XAML of " + root.GetType().FullName + " is not well-formed: " + exception.Message, exception);
            }
            var element = document.Root;
            className = (string)XAttr(element, "Class") ?? root.GetType().FullName;
            EnsureAssemblies(root.GetType().Assembly);
            INameScope names = root is BindableObject bindable ? NameScope.GetNameScope(bindable) : null;
            if (names == null)
            {
                names = new NameScope();
                if (root is BindableObject rootBindable)
                {
                    NameScope.SetNameScope(rootBindable, names);
                }
            }
            var context = new Context { Scope = new Scope { Names = names }, Parents = new List<object>() };
            Register(root, element, context);
            Populate(root, element, context);
            (root as Element)?.ReapplyStylesDeep();
        }

        private static XAttribute XAttr(XElement element, string name)
        {
            return element.Attributes().FirstOrDefault(a => a.Name.LocalName == name && XNamespaces.Contains(a.Name.NamespaceName));
        }

        private XamlParseException Error(IXmlLineInfo info, string message, Exception inner = null)
        {
            var where = info != null && info.HasLineInfo() ? " line " + info.LineNumber + ", column " + info.LinePosition : "";
            return new XamlParseException("XAML of " + className + where + ": " + message, inner);
        }

        private Exception Wrap(IXmlLineInfo info, string what, Exception exception)
        {
            while (exception is TargetInvocationException && exception.InnerException != null)
            {
                exception = exception.InnerException;
            }
            return exception is XamlParseException ? exception : Error(info, what + ": " + exception.Message, exception);
        }

        private void Register(object value, XElement element, Context context)
        {
            var name = (string)XAttr(element, "Name");
            if (name == null)
            {
                return;
            }
            context.Scope.Names.RegisterName(name, value);
            if (value is Element named && named.StyleId == null)
            {
                named.StyleId = name;
            }
        }

        // ---- building objects --------------------------------------------------------------------------------

        private void Populate(object target, XElement element, Context context)
        {
            context.Parents.Add(target);
            try
            {
                // Resources first, so that StaticResource in the element's own attributes finds them.
                var children = element.Elements().OrderBy(c => c.Name.LocalName.EndsWith(".Resources") ? 0 : 1).ToList();
                foreach (var child in children.Where(c => c.Name.LocalName.EndsWith(".Resources")))
                {
                    try
                    {
                        SetPropertyElement(target, child, context);
                    }
                    catch (Exception exception)
                    {
                        throw Wrap(child, "cannot set " + child.Name.LocalName, exception);
                    }
                }
                var attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration && !XNamespaces.Contains(a.Name.NamespaceName))
                    .OrderBy(a => a.Name.LocalName == "Property" || a.Name.LocalName == "TargetType" ? 0 : 1).ToList();
                foreach (var attribute in attributes)
                {
                    try
                    {
                        SetAttribute(target, element, attribute, context);
                    }
                    catch (Exception exception)
                    {
                        throw Wrap(attribute, "cannot set " + attribute.Name.LocalName + "=\"" + attribute.Value + "\" on " + target.GetType().Name, exception);
                    }
                }
                foreach (var child in children.Where(c => !c.Name.LocalName.EndsWith(".Resources")))
                {
                    if (child.Name.LocalName.Contains("."))
                    {
                        try
                        {
                            SetPropertyElement(target, child, context);
                        }
                        catch (Exception exception)
                        {
                            throw Wrap(child, "cannot set " + child.Name.LocalName, exception);
                        }
                        continue;
                    }
                    var value = CreateValue(child, context);
                    try
                    {
                        AddContent(target, value, child, context);
                    }
                    catch (Exception exception)
                    {
                        throw Wrap(child, "cannot add " + child.Name.LocalName + " to " + target.GetType().Name, exception);
                    }
                }
            }
            finally
            {
                context.Parents.RemoveAt(context.Parents.Count - 1);
            }
        }

        private object CreateValue(XElement element, Context context)
        {
            var type = ResolveType(element.Name, element);
            try
            {
                if (typeof(DataTemplate).IsAssignableFrom(type) && !typeof(DataTemplateSelector).IsAssignableFrom(type))
                {
                    var template = CreateTemplate(element, context);
                    Register(template, element, context);
                    return template;
                }
                if (typeof(ResourceDictionary).IsAssignableFrom(type) && element.Attribute("Source") != null)
                {
                    return MergedSource(element.Attribute("Source").Value);
                }
                if (!element.HasElements && element.Value.Trim().Length > 0 && ContentMember(type) == null)
                {
                    return ConvertText(element.Value.Trim(), type, element);
                }
                if (type == typeof(string))
                {
                    return element.Value;
                }
                var instance = Activator.CreateInstance(type, true);
                Register(instance, element, context);
                Populate(instance, element, context);
                return instance;
            }
            catch (Exception exception)
            {
                throw Wrap(element, "cannot create " + element.Name.LocalName, exception);
            }
        }

        // The template body is built each time CreateContent runs, in a name scope of its own.
        private DataTemplate CreateTemplate(XElement element, Context context)
        {
            var body = element.Elements().FirstOrDefault();
            if (body == null)
            {
                return new DataTemplate();
            }
            var parents = context.Parents.ToList();
            var outer = context.Scope;
            return new DataTemplate(() =>
            {
                var names = new NameScope();
                var templateContext = new Context { Scope = new Scope { Names = names, Outer = outer }, Parents = parents.ToList() };
                var content = CreateValue(body, templateContext);
                if (content is BindableObject bindable && NameScope.GetNameScope(bindable) == null)
                {
                    NameScope.SetNameScope(bindable, names);
                }
                return content;
            });
        }

        // <ResourceDictionary Source="../X.xaml"/>: the ResourceDictionary subclass named X in the root's assembly, else nothing.
        private object MergedSource(string source)
        {
            var name = Path.GetFileNameWithoutExtension(source.Replace('\\', '/'));
            Type found = null;
            try
            {
                found = root.GetType().Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(ResourceDictionary).IsAssignableFrom(t) && !t.IsAbstract);
            }
            catch (ReflectionTypeLoadException exception)
            {
                found = exception.Types.FirstOrDefault(t => t != null && t.Name == name && typeof(ResourceDictionary).IsAssignableFrom(t));
            }
            return found == null ? Skip : Activator.CreateInstance(found, true);
        }

        private void AddContent(object target, object value, XElement child, Context context)
        {
            if (value == Skip)
            {
                return;
            }
            if (target is ResourceDictionary dictionary)
            {
                AddResource(dictionary, value, child);
                return;
            }
            var content = ContentMember(target.GetType());
            if (content != null)
            {
                AddOrAssign(target, content.Item1, content.Item2, new List<object> { value }, child, context);
                return;
            }
            if (!AddToCollection(target, value))
            {
                throw Error(child, target.GetType().Name + " has no content property");
            }
        }

        private void AddResource(ResourceDictionary dictionary, object value, XElement child)
        {
            var key = (string)XAttr(child, "Key");
            if (key != null)
            {
                dictionary.Add(key, value);
            }
            else if (value is Style style)
            {
                dictionary.Add(style);
            }
            else if (value is ResourceDictionary merged)
            {
                dictionary.MergedDictionaries.Add(merged);
            }
            else
            {
                throw Error(child, "resources need an x:Key");
            }
        }

        private static bool AddToCollection(object collection, object value)
        {
            if (collection is IList list && !(collection is Array))
            {
                list.Add(value);
                return true;
            }
            var add = collection.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1 && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
            if (add == null)
            {
                return false;
            }
            add.Invoke(collection, new[] { value });
            return true;
        }

        private static bool IsCollection(object value)
        {
            return value != null && !(value is string) && !(value is ResourceDictionary) && value is IEnumerable
                && (value is IList || value.GetType().GetMethods().Any(m => m.Name == "Add" && m.GetParameters().Length == 1));
        }

        // ---- members ---------------------------------------------------------------------------------------

        private static Tuple<BindableProperty, PropertyInfo> ContentMember(Type type)
        {
            var attribute = type.GetCustomAttribute<ContentPropertyAttribute>(true);
            if (attribute == null)
            {
                return null;
            }
            return Tuple.Create(FindBindableProperty(type, attribute.Name), BindingExpression.FindProperty(type, attribute.Name));
        }

        internal static BindableProperty FindBindableProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var field = t.GetField(name + "Property", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (field != null && field.FieldType == typeof(BindableProperty))
                {
                    return (BindableProperty)field.GetValue(null);
                }
            }
            for (var t = type; t != null; t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType == typeof(BindableProperty) && field.GetValue(null) is BindableProperty property && property.PropertyName == name)
                    {
                        return property;
                    }
                }
            }
            return null;
        }

        private void SetAttribute(object target, XElement element, XAttribute attribute, Context context)
        {
            var name = attribute.Name.LocalName;
            var text = attribute.Value;
            if (name.Contains("."))
            {
                int dot = name.LastIndexOf('.');
                var ns = attribute.Name.NamespaceName.Length > 0 ? attribute.Name.Namespace : element.GetDefaultNamespace();
                var owner = ResolveType(ns + name.Substring(0, dot), element);
                var property = FindBindableProperty(owner, name.Substring(dot + 1));
                if (property == null)
                {
                    throw Error(attribute, "no attached property " + name + " (a static field " + name.Substring(dot + 1) + "Property on " + owner.FullName + ")");
                }
                AssignText(target, property, null, text, element, context);
                return;
            }
            var type = target.GetType();
            var eventInfo = type.GetEvent(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (eventInfo != null)
            {
                ConnectEvent(target, eventInfo, text.Trim(), attribute);
                return;
            }
            if (target is Setter setter && name == "Property")
            {
                setter.Property = ResolveSetterProperty(text.Trim(), element, context);
                return;
            }
            if (target is Setter valueSetter && name == "Value")
            {
                var value = MarkupNode.IsMarkup(text) ? Evaluate(MarkupNode.Parse(text), element, context)
                    : valueSetter.Property != null ? ConvertText(text, valueSetter.Property.ReturnType, element) : text;
                valueSetter.Value = value;
                return;
            }
            var bindable = target is BindableObject ? FindBindableProperty(type, name) : null;
            var clr = BindingExpression.FindProperty(type, name);
            if (bindable == null && clr == null)
            {
                throw Error(attribute, "no property, bindable property or event named " + name + " on " + type.FullName);
            }
            AssignText(target, bindable, clr, text, element, context);
        }

        private void AssignText(object target, BindableProperty bindable, PropertyInfo clr, string text, XElement element, Context context)
        {
            if (MarkupNode.IsMarkup(text))
            {
                var value = Evaluate(MarkupNode.Parse(text), element, context);
                Assign(target, bindable, clr, value, false, element, context);
            }
            else
            {
                Assign(target, bindable, clr, text, true, element, context);
            }
        }

        private void Assign(object target, BindableProperty bindable, PropertyInfo clr, object value, bool isText, XElement element, Context context)
        {
            if (value is BindingBase binding && (clr == null || !typeof(BindingBase).IsAssignableFrom(clr.PropertyType)))
            {
                if (bindable == null || !(target is BindableObject))
                {
                    throw Error(element, "a Binding needs a bindable property");
                }
                ((BindableObject)target).SetBinding(bindable, binding);
                return;
            }
            var type = bindable?.ReturnType ?? clr.PropertyType;
            var converted = isText ? ConvertText((string)value, type, element) : ValueConverter.ConvertTo(value, type);
            if (bindable != null && target is BindableObject bindableTarget)
            {
                bindableTarget.SetValue(bindable, converted);
            }
            else if (clr.CanWrite)
            {
                clr.SetValue(target, converted);
            }
            else
            {
                throw Error(element, clr.Name + " is read-only");
            }
        }

        private void AddOrAssign(object target, BindableProperty bindable, PropertyInfo clr, List<object> values, XElement element, Context context)
        {
            values = values.Where(v => v != Skip).ToList();
            var type = bindable?.ReturnType ?? clr?.PropertyType ?? typeof(object);
            object existing = bindable != null && target is BindableObject b ? b.GetValue(bindable) : clr?.GetValue(target);
            bool settable = bindable != null || (clr != null && clr.CanWrite);
            if (existing is ResourceDictionary dictionary && !(values.Count == 1 && values[0] is ResourceDictionary && XAttr(element, "Key") == null && settable))
            {
                foreach (var value in values)
                {
                    AddResource(dictionary, value, element);
                }
                return;
            }
            bool replaceCollection = values.Count == 1 && settable && type.IsInstanceOfType(values[0]) && IsCollection(values[0]);
            if (IsCollection(existing) && !replaceCollection)
            {
                foreach (var value in values)
                {
                    if (!AddToCollection(existing, value))
                    {
                        throw Error(element, "cannot add " + value?.GetType().Name + " to " + existing.GetType().Name);
                    }
                }
                return;
            }
            if (values.Count == 0)
            {
                return;
            }
            if (values.Count > 1)
            {
                throw Error(element, "several values for the single-valued property " + (bindable?.PropertyName ?? clr?.Name));
            }
            Assign(target, bindable, clr, values[0], false, element, context);
        }

        // <Owner.Property> ... </Owner.Property>: Owner may be a base type of the target, or the owner of an attached property.
        private void SetPropertyElement(object target, XElement child, Context context)
        {
            var local = child.Name.LocalName;
            int dot = local.LastIndexOf('.');
            var owner = ResolveType(child.Name.Namespace + local.Substring(0, dot), child);
            var name = local.Substring(dot + 1);
            BindableProperty bindable;
            PropertyInfo clr = null;
            if (IsOwnerOf(owner, target.GetType()))
            {
                bindable = target is BindableObject ? FindBindableProperty(target.GetType(), name) : null;
                clr = BindingExpression.FindProperty(target.GetType(), name);
            }
            else
            {
                bindable = FindBindableProperty(owner, name);
            }
            if (bindable == null && clr == null)
            {
                throw Error(child, "no property " + name + " on " + target.GetType().FullName);
            }
            var values = new List<object>();
            context.Parents.Add(target);
            try
            {
                foreach (var element in child.Elements())
                {
                    var value = CreateValue(element, context);
                    if (value == Skip)
                    {
                        continue;
                    }
                    var key = (string)XAttr(element, "Key");
                    object existing = bindable != null && target is BindableObject b ? b.GetValue(bindable) : clr?.GetValue(target);
                    if (existing is ResourceDictionary dictionary && (key != null || value is Style || !(value is ResourceDictionary)))
                    {
                        AddResource(dictionary, value, element);
                        continue;
                    }
                    values.Add(value);
                }
            }
            finally
            {
                context.Parents.RemoveAt(context.Parents.Count - 1);
            }
            if (values.Count > 0)
            {
                AddOrAssign(target, bindable, clr, values, child, context);
            }
        }

        // Owner named in a property element: the type itself or a base (an open generic base matches its constructed forms).
        private static bool IsOwnerOf(Type owner, Type type)
        {
            if (!owner.IsGenericTypeDefinition)
            {
                return owner.IsAssignableFrom(type);
            }
            for (var t = type; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == owner)
                {
                    return true;
                }
            }
            return false;
        }

        private void ConnectEvent(object target, EventInfo eventInfo, string handlerName, IXmlLineInfo info)
        {
            MethodInfo method = null;
            for (var t = root.GetType(); t != null && method == null; t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == handlerName && m.GetParameters().Length == 2);
            }
            if (method == null)
            {
                throw Error(info, "no method " + handlerName + "(object, EventArgs) on " + root.GetType().FullName + " for the event " + eventInfo.Name);
            }
            eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, root, method));
        }

        private BindableProperty ResolveSetterProperty(string name, XElement element, Context context)
        {
            Type owner;
            var propertyName = name;
            int dot = name.LastIndexOf('.');
            if (dot > 0)
            {
                owner = ResolveTypeName(name.Substring(0, dot), element);
                propertyName = name.Substring(dot + 1);
            }
            else
            {
                var style = context.Parents.OfType<Style>().LastOrDefault();
                owner = style?.TargetType ?? throw Error(element, "Setter outside a Style with a TargetType");
            }
            return FindBindableProperty(owner, propertyName) ?? throw Error(element, "no bindable property " + propertyName + " on " + owner.FullName);
        }

        // ---- values ----------------------------------------------------------------------------------------

        private object ConvertText(string text, Type type, XElement element)
        {
            try
            {
                if (type == typeof(Type))
                {
                    return ResolveTypeName(text.Trim(), element);
                }
                if (type == typeof(object))
                {
                    return text;
                }
                return ValueConverter.FromString(text, type, CultureInfo.InvariantCulture);
            }
            catch (Exception exception) when (!(exception is XamlParseException))
            {
                throw Error(element, "cannot convert \"" + text + "\" to " + type.Name + ": " + exception.Message, exception);
            }
        }

        private object Evaluate(MarkupNode node, XElement element, Context context)
        {
            var typeName = node.TypeName;
            int colon = typeName.IndexOf(':');
            var prefix = colon >= 0 ? typeName.Substring(0, colon) : "";
            var local = colon >= 0 ? typeName.Substring(colon + 1) : typeName;
            var ns = prefix.Length > 0 ? element.GetNamespaceOfPrefix(prefix) : element.GetDefaultNamespace();
            if (ns == null)
            {
                throw Error(element, "unknown xmlns prefix " + prefix);
            }
            if (ns.NamespaceName == FormsNamespace)
            {
                switch (local)
                {
                    case "Binding":
                        return MakeBinding(node, element, context);
                    case "StaticResource":
                        return FindResource(Argument(node, "Key", element, context) as string, element, context);
                }
            }
            // Only Static and Reference are handled for the x: namespace in this stub; other x:
            // extensions that Xamarin.Forms supports, such as x:Type and x:Null, fall through to
            // the lookup below, which finds no class for a non clr-namespace xmlns and throws
            // "unknown markup extension".
            if (XNamespaces.Contains(ns.NamespaceName))
            {
                switch (local)
                {
                    case "Static":
                        return StaticMember((string)Argument(node, "Member", element, context), element);
                    case "Reference":
                        return Reference((string)Argument(node, "Name", element, context), element, context);
                }
            }
            var type = TryResolveType(ns.NamespaceName, local + "Extension");
            if (type == null)
            {
                throw Error(element, "unknown markup extension {" + typeName + "}");
            }
            // Positional values go to the [ContentProperty].
            var content = type.GetCustomAttribute<ContentPropertyAttribute>(true);
            var extension = Activator.CreateInstance(type, true);
            foreach (var positional in node.Positional)
            {
                SetExtensionProperty(extension, content.Name, positional, element, context);
            }
            foreach (var named in node.Named)
            {
                SetExtensionProperty(extension, named.Key, named.Value, element, context);
            }
            if (extension is IMarkupExtension markup)
            {
                // Extensions get a null service provider in this stub, whereas Xamarin.Forms
                // passes a service provider to ProvideValue.
                return markup.ProvideValue(null);
            }
            throw Error(element, type.FullName + " is not an IMarkupExtension");
        }

        private void SetExtensionProperty(object extension, string name, object raw, XElement element, Context context)
        {
            var property = BindingExpression.FindProperty(extension.GetType(), name) ?? throw Error(element, "no property " + name + " on " + extension.GetType().Name);
            var value = raw is MarkupNode nested ? Evaluate(nested, element, context) : ConvertText((string)raw, property.PropertyType, element);
            property.SetValue(extension, ValueConverter.ConvertTo(value, property.PropertyType));
        }

        private object Argument(MarkupNode node, string name, XElement element, Context context)
        {
            var raw = node.Named.Where(n => n.Key == name).Select(n => n.Value).FirstOrDefault() ?? node.Positional.FirstOrDefault();
            return raw is MarkupNode nested ? Evaluate(nested, element, context) : raw;
        }

        private Binding MakeBinding(MarkupNode node, XElement element, Context context)
        {
            var binding = new Binding();
            if (node.Positional.Count > 0)
            {
                binding.Path = node.Positional[0] as string;
            }
            foreach (var named in node.Named)
            {
                object value = named.Value is MarkupNode nested ? Evaluate(nested, element, context) : named.Value;
                switch (named.Key)
                {
                    case "Path": binding.Path = (string)value; break;
                    case "Mode": binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), (string)value, true); break;
                    case "Converter": binding.Converter = value as IValueConverter ?? throw Error(element, "Converter is not an IValueConverter"); break;
                    case "StringFormat": binding.StringFormat = (string)value; break;
                    case "Source": binding.Source = value; break;
                    // Only Path, Mode, Converter, StringFormat and Source are accepted here;
                    // Binding parameters that Xamarin.Forms also accepts, such as
                    // ConverterParameter, FallbackValue or TargetNullValue, throw in this stub.
                    default: throw Error(element, "unknown Binding parameter " + named.Key);
                }
            }
            return binding;
        }

        private object FindResource(string key, XElement element, Context context)
        {
            for (int i = context.Parents.Count - 1; i >= 0; i--)
            {
                var parent = context.Parents[i];
                var dictionary = parent as ResourceDictionary ?? (parent as Element)?.OwnResources;
                if (dictionary != null && dictionary.TryGetValue(key, out object value))
                {
                    return value;
                }
            }
            if (root is Element rootElement && rootElement.TryGetResource(key, out object found))
            {
                return found;
            }
            var application = Application.Current;
            if (application != null && application.OwnResources != null && application.OwnResources.TryGetValue(key, out object global))
            {
                return global;
            }
            throw Error(element, "StaticResource not found for key " + key);
        }

        private object Reference(string name, XElement element, Context context)
        {
            for (var scope = context.Scope; scope != null; scope = scope.Outer)
            {
                var found = scope.Names.FindByName(name);
                if (found != null)
                {
                    return found;
                }
            }
            throw Error(element, "x:Reference: no element named " + name);
        }

        private object StaticMember(string member, XElement element)
        {
            int dot = member.LastIndexOf('.');
            if (dot < 0)
            {
                throw Error(element, "x:Static needs Type.Member: " + member);
            }
            var type = ResolveTypeName(member.Substring(0, dot), element);
            var name = member.Substring(dot + 1);
            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            var field = type.GetField(name, flags);
            if (field != null)
            {
                return field.GetValue(null);
            }
            var property = type.GetProperty(name, flags);
            if (property != null)
            {
                return property.GetValue(null);
            }
            throw Error(element, "x:Static: no static member " + name + " on " + type.FullName);
        }

        // ---- types -----------------------------------------------------------------------------------------

        private Type ResolveTypeName(string qualified, XElement element)
        {
            int colon = qualified.IndexOf(':');
            var ns = colon >= 0 ? element.GetNamespaceOfPrefix(qualified.Substring(0, colon)) : element.GetDefaultNamespace();
            if (ns == null)
            {
                throw Error(element, "unknown xmlns prefix in " + qualified);
            }
            return ResolveType(ns + (colon >= 0 ? qualified.Substring(colon + 1) : qualified), element);
        }

        private Type ResolveType(XName name, IXmlLineInfo info)
        {
            return TryResolveType(name.NamespaceName, name.LocalName)
                ?? throw Error(info, "type " + name.LocalName + " not found in xmlns " + name.NamespaceName);
        }

        private static Type TryResolveType(string xmlns, string name)
        {
            var cacheKey = xmlns + "|" + name;
            if (TypeCache.TryGetValue(cacheKey, out Type cached))
            {
                return cached;
            }
            Type type = null;
            if (xmlns == FormsNamespace)
            {
                type = FindType("Xamarin.Forms." + name) ?? FindType("Xamarin.Forms.Shapes." + name);
            }
            else
            {
                var clr = xmlns.StartsWith("clr-namespace:") ? xmlns.Substring("clr-namespace:".Length) : null;
                if (clr != null)
                {
                    int semicolon = clr.IndexOf(';');
                    if (semicolon >= 0)
                    {
                        clr = clr.Substring(0, semicolon);
                    }
                    var full = clr.Trim() + "." + name;
                    type = FindType(full) ?? FindType(full + "`1");
                    if (type == null && LoadBaseDirectory())
                    {
                        type = FindType(full) ?? FindType(full + "`1");
                    }
                }
            }
            if (type != null)
            {
                TypeCache[cacheKey] = type;
            }
            return type;
        }

        private static Type FindType(string fullName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                {
                    continue;
                }
                var type = assembly.GetType(fullName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        private static bool baseDirectoryLoaded;

        // Last resort for a type not found: load the application's own assemblies (a reference used only by XAML is not in the metadata).
        private static bool LoadBaseDirectory()
        {
            lock (AssembliesLock)
            {
                if (baseDirectoryLoaded)
                {
                    return false;
                }
                baseDirectoryLoaded = true;
                var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
                foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                {
                    var name = Path.GetFileNameWithoutExtension(file);
                    if (loaded.Contains(name) || name.StartsWith("System") || name.StartsWith("Microsoft") || name.StartsWith("xunit"))
                    {
                        continue;
                    }
                    try
                    {
                        Assembly.Load(AssemblyName.GetAssemblyName(file));
                    }
                    catch (Exception exception) when (exception is IOException || exception is BadImageFormatException)
                    {
                    }
                }
                return true;
            }
        }

        // Types used only in XAML live in assemblies nobody has loaded yet: load the root assembly's references.
        private static void EnsureAssemblies(Assembly assembly)
        {
            lock (AssembliesLock)
            {
                if (!LoadedClosures.Add(assembly))
                {
                    return;
                }
                foreach (var reference in assembly.GetReferencedAssemblies())
                {
                    if (reference.Name.StartsWith("System") || reference.Name.StartsWith("Microsoft") || reference.Name == "netstandard" || reference.Name == "mscorlib")
                    {
                        continue;
                    }
                    try
                    {
                        EnsureAssemblies(Assembly.Load(reference));
                    }
                    catch (IOException)
                    {
                    }
                    catch (BadImageFormatException)
                    {
                    }
                }
            }
        }
    }
}
