using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// PropertyBag customizado para gerenciar a busca de 
    /// itens para serem exibidos no <see cref="PropertyGrid"/>
    /// diferenciando nomes a partir da hierarquia da classe
    /// de origem.
    /// </summary>
    public class ObjectPropertyBag : ArrayList, ICustomTypeDescriptor
    {
        /// <summary>
        /// Propriedade privada que especifica se esse bag apresenta conjunto misto de objetos a serem exibidos
        /// </summary>
        private bool _isMixed = false;

        /// <summary>
        /// Indica se este objeto é para manipular dados de formas diferentes. Necessário para modificar a forma como o nome da categoria é exibida.
        /// </summary>
        public bool MixedMode
        {
            get { return _isMixed; }
            set { _isMixed = value; }
        }


        /// <summary>
        /// Construtor padrão para um novo container
        /// </summary>
        public ObjectPropertyBag()
            : base()
        {
        }

        /// <summary>
        /// Construtor que copia os valores de um <see cref="ICollection"/> existente, criando um novo container
        /// </summary>
        /// <param name="collection"></param>
        public ObjectPropertyBag(ICollection collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Retorna uma coleção vazia de <see cref="System.ComponentModel.AttributeCollection"/> atributos como não existem informações que possam ser recuperadas, já que separamos os objetos por categorias
        /// </summary>
        /// <returns>Uma coleção vazia de <see cref="System.ComponentModel.AttributeCollection"/>, já que nenhum dado pode ser retornado</returns>
        public AttributeCollection GetAttributes()
        {
            return AttributeCollection.Empty;
        }

        /// <summary>
        /// Retorna sempre <b>null</b> pelo mesmo motivo do método <see cref="GetAttributes"/> que retorna uma coleção vazia
        /// </summary>
        /// <returns>Sempre retorna <b>null</b>, já que não existe nenhum dado útil para ser retornado</returns>
        public string GetClassName()
        {
            return null;
        }

        /// <summary>
        /// Executa sempre <b>throw null</b> pelo mesmo motivo dos métodos anteriores
        /// </summary>
        /// <returns>Nunca retorna, sempre lança uma exceção</returns>
        public string GetComponentName()
        {
            // The grid must not depend on a component name, because this overload always throws.
            throw null;
        }

        /// <summary>
        /// Retorna sempre <b>null</b>
        /// </summary>
        /// <returns>Retorna sempre <b>null</b></returns>
        public TypeConverter GetConverter()
        {
            return null;
        }

        /// <summary>
        /// Retorna sempre <b>null</b>
        /// </summary>
        /// <returns>Retorna sempre <b>null</b></returns>
        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        /// <summary>
        /// Retorna a propriedade padrão definida para o primeiro objeto da lista
        /// </summary>
        /// <returns>A propriedade padrão encontrada para o primeiro objeto da lista, <b>null</b> caso nada tenha sido retornado</returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            PropertyDescriptor defaultProperty = null;
            // With an empty bag this returns null rather than throwing.
            if (Count > 0)
                defaultProperty = TypeDescriptor.GetDefaultProperty(this[0]);
            return defaultProperty;
        }

        /// <summary>
        /// Retorna o objeto editor a partir do tipo passado como parâmetro
        /// </summary>
        /// <param name="editorBaseType">Tipo base que definirá o tipo de editor a ser retornado</param>
        /// <returns>Editor capaz de editar itens (de forma vazia) do tipo passado como parâmetro</returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// Retorna os eventos utilizados na instância atual do objeto
        /// </summary>
        /// <param name="attributes">Atributos adicionais para restringir a lista</param>
        /// <returns>A lista de eventos descritos para os atributos especificados</returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// Busca todos os eventos utilizados na instância atual do objeto
        /// </summary>
        /// <returns>Uma lista contendo todos os eventos do tipo da instância atual no objeto</returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Retorna todas as propriedades com seus respectivos nomes IDENTIFICANDO a qual classe pertencem
        /// </summary>
        /// <param name="attributes">Atributos adicionais para restringir a lista</param>
        /// <returns>Todas as propriedades do objeto considerando seu invólucro </returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // cria uma nova lista de descritores de propriedades
            PropertyDescriptorCollection newCollection = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            // cria dicionário para contar as ocorrências de cada tipo
            IDictionary<Type, int> dict = new Dictionary<Type, int>();
            // This is shared by both branches below. In mixed mode it is overwritten on every
            // item, so it only carries over between items in the non-mixed branch.
            int innerIndex = 0;

            // percorrer a lista de objetos para obter o conteúdo interno
            foreach (object obj in this)
            {
                // descobre o índice a partir do tipo do objeto interno
                string idx = "";
                if (MixedMode)
                {
                    // Mixed mode numbers each type on its own: the first instance of a type resets
                    // the counter to 0 and gets no suffix, and later instances of that type get
                    // "(1)", "(2)" and so on. The counter is shared across types, so order
                    // matters.
                    if (!dict.ContainsKey(obj.GetType()))
                    {
                        dict.Add(obj.GetType(), 0);
                        innerIndex = 0;
                    }
                    else
                        innerIndex = ++dict[obj.GetType()];
                }
                else
                {
                    // Without mixed mode a single running counter is used regardless of type, so
                    // only the first object stays unnumbered. For example, three objects give "",
                    // "(1)", "(2)".
                    innerIndex++;
                }

                // marcamos um numero caso o índice tenha sido maior que zero
                if (innerIndex > 0)
                    idx = "(" + innerIndex.ToString() + ")";

                // determina as propriedades desse objeto interno
                PropertyDescriptorCollection internalProperties = TypeDescriptor.GetProperties(obj, attributes, true);
                // adiciona essas propriedades a nossa nova lista
                AppendProperties(newCollection, obj, idx, internalProperties);
            }

            // retorna as informações
            return newCollection;
        }

        /// <summary>
        /// Retorna apenas as propriedades existentes no objeto
        /// </summary>
        /// <returns>As propriedades do objeto considerando seu invólucro</returns>
        public PropertyDescriptorCollection GetProperties()
        {
            // cria uma nova lista de descritores de propriedades
            PropertyDescriptorCollection newCollection = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            // cria dicionário para contar as ocorrências de cada tipo
            IDictionary<Type, int> dict = new Dictionary<Type, int>();

            // percorrer a lista de objetos para obter o conteúdo interno
            foreach (object obj in this)
            {
                // acumulamos os índices de cada sobrecarga da exibição do nome
                string idx = "";

                // descobre o índice a partir do tipo do objeto interno
                if (!dict.ContainsKey(obj.GetType()))
                    dict.Add(obj.GetType(), 0);
                else
                {
                    // In this overload the index text has no parentheses, and the second instance
                    // of a type also gets no index because its counter is still 0. For example,
                    // four objects of one type give "", "", "1", "2", so the first two land in the
                    // same category.
                    idx = (dict[obj.GetType()] > 0 ? dict[obj.GetType()].ToString() : "");
                    dict[obj.GetType()]++;
                }

                // determina as propriedades desse objeto interno
                PropertyDescriptorCollection internalProperties = TypeDescriptor.GetProperties(obj, true);
                // adiciona essas propriedades a nossa nova lista
                AppendProperties(newCollection, obj, idx, internalProperties);
            }

            // retorna as informações
            return newCollection;
        }

        /// <summary>
        /// Retorna o objeto que possui a propriedade descrita. Obtemos informações do tipo <see cref="OwnedPropertyDescriptor"/> e retornamos o objeto interno
        /// </summary>
        /// <param name="pd">O nome de um objeto descrito</param>
        /// <returns>A instância do objeto que declarou esta propriedade</returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // este objeto
            object owner = this;

            // verificamos se o descritor apresenta um que já foi identificado anteriormente
            OwnedPropertyDescriptor ownedDescriptor = pd as OwnedPropertyDescriptor;
            // caso tenhamos encontrado
            if (ownedDescriptor != null)
                // abrimos e atribuímos a variável owner
                owner = ownedDescriptor.Owner;

            // retorna o objeto interno
            return owner;
        }

        /// <summary>
        /// Método virtual preparado para ajustar a propriedade passada como parâmetro
        /// </summary>
        /// <param name="owner">Objeto que descreve ou possui essa propriedade</param>
        /// <param name="property">A propriedade a ser ajustada ou modificada</param>
        /// <returns>A própria propriedade, sem alterações</returns>
        protected virtual PropertyDescriptor AdjustProperty(object owner, PropertyDescriptor property)
        {
            // Subclasses can swap the descriptor per owner before it is wrapped. Whatever is
            // returned here becomes the base of the OwnedPropertyDescriptor.
            return property;
        }

        /// <summary>
        /// Adiciona as propriedades informadas a nossa lista de retorno
        /// </summary>
        /// <param name="collection">A coleção de retorno onde os dados serão inseridos</param>
        /// <param name="obj">O objeto ao qual apresenta essas propriedades</param>
        /// <param name="categoryIndex">O índice para exibir no grid</param>
        /// <param name="originalProperties">As propriedades a serem utilizadas como filtro</param>
        private void AppendProperties(PropertyDescriptorCollection collection, object obj, string categoryIndex, PropertyDescriptorCollection originalProperties)
        {
            // criamos uma lista que ajudará a determinar quais são as propriedades válidas
            Dictionary<string, PropertyDescriptor> dict = new Dictionary<string, PropertyDescriptor>();
            // Dictionary.Add throws ArgumentException if two descriptors share a name, so
            // originalProperties must hold unique names.
            foreach (PropertyDescriptor pd in originalProperties)
                dict.Add(pd.Name, pd);

            // percorremos a lista da propriedades do objeto interno
            foreach (PropertyInfo info in obj.GetType().GetProperties())
                // caso essa propriedade seja válida (dentro dos requisitos de attributes passados)
                if (dict.ContainsKey(info.Name))
                    // adicionamos uma cópia da propriedade na lista
                    collection.Add(new OwnedPropertyDescriptor(obj, AdjustProperty(obj, dict[info.Name]), categoryIndex));
        }

        /// <summary>
        /// Descritor de propriedade customizado para marcar as próprias propriedades com um identificador específico
        /// </summary>
        private class OwnedPropertyDescriptor : PropertyDescriptor
        {
            /// <summary>
            /// Instância da classe que apresenta essa propriedade
            /// </summary>
            private object _obj;
            /// <summary>
            /// Instância original de PropertyDescriptor que possui a propriedade a ser descrita
            /// </summary>
            private PropertyDescriptor _descriptor;

            private string _categoryIndex;

            /// <summary>
            /// Método interno para criação de um novo OwnedPropertyDescriptor
            /// </summary>
            /// <param name="obj">O objeto que possui os dados</param>
            /// <param name="descriptor">A propriedade original</param>
            internal OwnedPropertyDescriptor(object obj, PropertyDescriptor descriptor)
                : this(obj, descriptor, "")
            {

            }

            /// <summary>
            /// Método interno para criação de um novo OwnedPropertyDescriptor com índice de separação de objetos
            /// </summary>
            /// <param name="obj">O objeto que possui os dados</param>
            /// <param name="descriptor">A propriedade original</param>
            /// <param name="categoryIndex">O índice que deve ser exibido</param>
            internal OwnedPropertyDescriptor(object obj, PropertyDescriptor descriptor, string categoryIndex)
                : base(descriptor)
            {
                // atribui os objetos internos (originais)
                _obj = obj;
                _descriptor = descriptor;
                // indica se devemos exibir a categoria com algum índice
                _categoryIndex = categoryIndex;
            }

            // Propriedades herdadas da classe PropertyDescriptor

            /// <summary>
            /// Obtêm o objeto ao qual pertence essa propriedade
            /// </summary>
            public object Owner
            {
                get { return _obj; }
            }

            /// <summary>
            /// Adiciona o índice ao nome real da categoria
            /// </summary>
            public override string Category
            {
                // The index is never null when built by AppendProperties. An empty index still
                // appends a trailing space, so "Cat" becomes "Cat ", which is a different category
                // from "Cat" in the grid.
                get { return base.Category + (_categoryIndex != null ? " "+_categoryIndex : ""); }
            }

            /// <summary>
            /// Repassa a chamada para o objeto original de descrição
            /// </summary>
            public override bool CanResetValue(object component)
            {
                // The component argument is ignored everywhere in this class. Each call goes to
                // the wrapped owner object, so the grid edits the inner item and not the bag.
                return _descriptor.CanResetValue(_obj);
            }

            /// <summary>
            /// Obtém o tipo de componente que esta classe descreve
            /// </summary>
            public override Type ComponentType
            {
                get { return _obj.GetType(); }
            }

            /// <summary>
            /// Repassa a chamada para o objeto original de descrição
            /// </summary>
            public override object GetValue(object component)
            {
                return _descriptor.GetValue(_obj);
            }

            /// <summary>
            /// Repassa a chamada para o objeto original de descrição
            /// </summary>
            public override bool IsReadOnly
            {
                get { return _descriptor.IsReadOnly; }
            }

            /// <summary>
            /// Repassa a chamada para o objeto original de descrição
            /// </summary>
            public override Type PropertyType
            {
                get { return _descriptor.PropertyType; }
            }

            /// <summary>
            /// Repassa a chamada para o objeto original de descrição
            /// </summary>
            public override void ResetValue(object component)
            {
                _descriptor.ResetValue(_obj);
            }

            /// <summary>
            /// Repassa a chamada para o objeto original de descrição
            /// </summary>
            public override void SetValue(object component, object value)
            {
                _descriptor.SetValue(_obj, value);
            }

            /// <summary>
            /// Repassa a chamada para o objeto original de descrição
            /// </summary>
            public override bool ShouldSerializeValue(object component)
            {
                return _descriptor.ShouldSerializeValue(_obj);
            }
        }
    }
}
