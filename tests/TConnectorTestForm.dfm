object ConnectorTestForm: TConnectorTestForm
  object Images: TCustomImageList
    Width = 8
    Height = 6
  end
  object Connector: TLMDImageListConnector
    ImageLists = <
      item
        Name = 'Toolbar'
        ImageList = Images
      end>
  end
end
